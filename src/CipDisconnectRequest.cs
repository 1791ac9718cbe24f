using System;
using System . Runtime . Serialization ;
using Fdt . Communication ;

namespace Fdt . Communication . Cip
{
    /// <summary>
    /// Required communication reference for the Cip disconnect call.
    /// Can be used by the DTM to contain additional data that is needed to create the disconnect call.
    /// </summary>
    [ DataContractAttribute ]
    public class CipDisconnectRequest : DisconnectRequest
    {
        public CipDisconnectRequest ( Guid communicationRef )
        {
            CommunicationReference = communicationRef;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
