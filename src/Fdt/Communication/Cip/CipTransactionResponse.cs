/*
 * Carries the reply to a CIP transaction, tied to a communication by its Guid reference. It holds
 * the reply service code, the general status byte, the raw reply bytes and an optional array of
 * 16-bit extended status words. The four-argument constructor sets every required member. The
 * five-argument constructor first chains to it and then adds extended status, so ExtendedStatus
 * stays null unless that overload is used or the property is set.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Fdt.Communication.Cip
{
    [DataContract]
    public class CipTransactionResponse : TransactionResponse
    {        
        private byte replyServiceCode;
        private byte generalStatus;
        private byte[] transactionData;
        private ushort[] extendedStatus;

        [DataMember(IsRequired = true)]
        public byte ReplyServiceCode
        {
            get { return replyServiceCode; }
            set { replyServiceCode = value; }
        }

        [DataMember(IsRequired = true)]
        public byte GeneralStatus
        {
            get { return generalStatus; }
            set { generalStatus = value; }
        }

        /// <summary>
        /// The setter stores the array reference as given, so later changes the caller makes to
        /// that array show through this property.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte[] TransactionData
        {
            get { return transactionData; }
            set { transactionData = value; }
        }

        /// <summary>
        /// Optional when serialized; null when no extended status words were supplied.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ushort[] ExtendedStatus
        {
            get { return extendedStatus; }
            set { extendedStatus = value; }
        }
    
        public CipTransactionResponse(Guid communicationRef, byte replyServiceCode, byte[] transactionData, 
            byte generalStatus)
            : base()
        {
            this.CommunicationReference = communicationRef;
            this.ReplyServiceCode = replyServiceCode;
            this.TransactionData = transactionData;
            this.GeneralStatus = generalStatus;
        }
        
        /// <summary>
        /// Chaining through this(...) sets the four required members before ExtendedStatus, so both
        /// constructors fill the shared fields in the same way.
        /// </summary>
        public CipTransactionResponse(Guid communicationRef, byte replyServiceCode, byte[] transactionData,
            byte generalStatus, ushort[] extendedStatus)
            : this(communicationRef, replyServiceCode, transactionData, generalStatus)
        {
            this.ExtendedStatus = extendedStatus;
        }

        public override void Verify()
        {
            base.Verify();
        }
    }
}
