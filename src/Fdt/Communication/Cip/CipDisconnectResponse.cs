/*
 * A disconnect response for CIP communication that records the Guid of the communication it
 * belongs to. Verify adds no checks of its own.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Fdt.Communication.Cip
{
    [DataContract]
    public class CipDisconnectResponse : DisconnectResponse
    {
        public CipDisconnectResponse(Guid communicationRef)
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
