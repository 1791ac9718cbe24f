// Stand-in for the outside Fdt base library: the communication messages the CIP messages derive from.
using System;
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    /// <summary>Base of the messages that carry a communication reference.</summary>
    [DataContract]
    public abstract class CommunicationMessage<T> : FdtDatatype<T>
    {
        [DataMember]
        public Guid CommunicationReference { get; set; }
    }

    [DataContract]
    public class AbortMessage : CommunicationMessage<AbortMessage>
    {
        [DataMember]
        public FdtList<AbortDetails> Details { get; set; }
    }

    [DataContract]
    public class AbortDetails : FdtDatatype<AbortDetails> { }

    [DataContract]
    public class ConnectRequest : FdtDatatype<ConnectRequest>
    {
        [DataMember]
        public Guid DtmSystemTag { get; set; }
    }

    [DataContract]
    public class ConnectResponse : CommunicationMessage<ConnectResponse> { }

    [DataContract]
    public class DisconnectRequest : CommunicationMessage<DisconnectRequest> { }

    [DataContract]
    public class DisconnectResponse : CommunicationMessage<DisconnectResponse> { }

    [DataContract]
    public class SubscribeRequest : CommunicationMessage<SubscribeRequest> { }

    [DataContract]
    public class SubscribeResponse : CommunicationMessage<SubscribeResponse> { }

    [DataContract]
    public class UnsubscribeRequest : CommunicationMessage<UnsubscribeRequest> { }

    [DataContract]
    public class UnsubscribeResponse : CommunicationMessage<UnsubscribeResponse> { }

    [DataContract]
    public class TransactionRequest : FdtDatatype<TransactionRequest>
    {
        [DataMember]
        public string Id { get; set; }
    }

    [DataContract]
    public class TransactionResponse : CommunicationMessage<TransactionResponse> { }
}
