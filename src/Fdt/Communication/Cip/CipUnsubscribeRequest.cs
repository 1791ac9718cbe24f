using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Fdt.Communication.Cip
{
    /// <summary>
    /// Ends the subscription identified by the communication reference; it adds no fields to the
    /// base request.
    /// </summary>
    [DataContract]
    public class CipUnsubscribeRequest : UnsubscribeRequest
    {
        /// <summary>
        /// The reference should match the one used to subscribe.
        /// </summary>
        public CipUnsubscribeRequest(Guid communicationRef)
            : base()
        {
            this.CommunicationReference = communicationRef;
        }

        public override void Verify()
        {
            base.Verify();
        }
    }
}
