/*
 * A CIP subscribe request that stores the Guid of the communication it concerns. Verify adds
 * nothing beyond the base checks.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace Fdt.Communication.Cip
{
    [DataContract]
    public class CipSubscribeRequest : SubscribeRequest
    {
        public CipSubscribeRequest(Guid communicationRef)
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
