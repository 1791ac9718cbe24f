/*
 * Holds optional safety connection settings, each nullable so an unset value can be left out of
 * serialized data. The constructor always fills Async and MaxConsumerNumber, while MaxFaultNumber
 * is set only through its property.
 */
using System . Runtime . Serialization ;


namespace Fdt.Cip
{
    [ DataContractAttribute ]
    public class SafetyConnectionParams : FdtDatatype< SafetyConnectionParams >
    {
        #region private members

        private byte? mstrAsync;
        private byte? mstrMaxConsumerNumber;
        /// <summary>
        /// Wider than the other two fields (ushort instead of byte), so it can hold values above
        /// 255.
        /// </summary>
        private ushort? mstrMaxFaultNumber;

        #endregion

        #region
        /// <summary>
        /// Gets/sets the Async property.
        /// </summary>
        [DataMemberAttribute(IsRequired = false)]
        public byte? Async
        {
            get { return mstrAsync; }
            set { mstrAsync = value; }
        }

        /// <summary>
        /// Gets/sets the MaxConsumerNumber property.
        /// </summary>
        [DataMemberAttribute(IsRequired = false)]
        public byte? MaxConsumerNumber
        {
            get { return mstrMaxConsumerNumber; }
            set { mstrMaxConsumerNumber = value; }
        }

        /// <summary>
        /// Gets/sets the MaxFaultNumber property.
        /// </summary>
        [DataMemberAttribute(IsRequired = false)]
        public ushort? MaxFaultNumber
        {
            get { return mstrMaxFaultNumber; }
            set { mstrMaxFaultNumber = value; }
        }
        #endregion properties

        /// <summary>
        /// The arguments are non-nullable, so an instance built here never has Async or
        /// MaxConsumerNumber null; they become null only through the setters or deserialization.
        /// </summary>
        public SafetyConnectionParams ( byte async, byte maxConsumerNumber )
        {
            Async = async;
            MaxConsumerNumber = maxConsumerNumber;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
