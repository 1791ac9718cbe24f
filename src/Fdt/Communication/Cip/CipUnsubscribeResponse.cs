using System;
using System.Runtime.Serialization;

namespace Fdt.Communication.Cip
{
    /// <summary>
    /// CIP specific unsubscribe response
    /// </summary>
    [DataContract]
    public class CipUnsubscribeResponse : UnsubscribeResponse
    {
        /// <summary>
        /// Represents the Communication Reference of the DTM
        /// </summary>
        public CipUnsubscribeResponse(Guid communicationRef)
            : base()
        {
            // The CIP subtype adds nothing but requiring the reference at construction.
            base.CommunicationReference = communicationRef;
        }

        #region IFdtDataType Members

        /// <summary>
        /// Verifies the current data type
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }

        #endregion
    }
}
