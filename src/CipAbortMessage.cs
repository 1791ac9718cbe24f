using System;
using System . Runtime . Serialization ;

namespace Fdt . Communication . Cip
{
    /// <summary>
    /// Used for the abort of a communication request. Contains additional information about the
    /// communication request which can be used to identify the request during the abort.
    /// Needs to be provided by the DTM for the communication interface otherwise the CommunicationRef
    /// parameter would be necessary for the abort call.
    /// May contain additional information that can't be handled by the communication interface itself-
    /// e.g. corresponding IMessage interface instance that started the DTM internal communication request.
    /// </summary>
    [ DataContractAttribute ]
    public class CipAbortMessage : AbortMessage
    {
        public CipAbortMessage ( Guid communicationReference, FdtList < AbortDetails > details )
        {
            CommunicationReference = communicationReference;
            Details = details;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
