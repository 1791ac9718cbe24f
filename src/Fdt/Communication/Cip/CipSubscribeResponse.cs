/*
 * A CIP subscribe response tied to a communication by its Guid reference. Verify adds no checks of
 * its own.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Fdt.Communication.Cip
{
    [DataContract]
    public class CipSubscribeResponse : SubscribeResponse
    {
        public CipSubscribeResponse(Guid communicationRef)
        {
            this.CommunicationReference = communicationRef;
        }

        public override void Verify()
        {
            base.Verify();
        }
    }
}
