/*
 * Describes one data item by pairing a CipDatatype code with a byte length and an optional
 * EnumInfo. The length is stored exactly as given and is not derived from or checked against the
 * type, so a caller may pass, for example, INT with any length. Verify only passes through to the
 * FdtDatatype base.
 */
using System . Collections . Generic ;
using System . Runtime . Serialization ;

namespace Fdt . Datatypes . Cip
{
    [ DataContractAttribute ]
    public class CipDatatypeInfo : FdtDatatype< CipDatatypeInfo >
    {
        #region private members

        private CipDatatype mstrDatatype;
        /// <summary>
        /// Filled only from the constructor argument or the setter, so it can disagree with
        /// Datatype unless the caller keeps the two consistent.
        /// </summary>
        private uint mstrByteLength;
        /// <summary>
        /// Remains null when the two-argument constructor is used; the data member is optional so
        /// that null is allowed in serialized form.
        /// </summary>
        private EnumInfo mstrEnumerator;

        #endregion

        #region
        /// <summary>
        /// Gets/sets the Datatype property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public CipDatatype Datatype
        {
            get { return mstrDatatype; }
            set { mstrDatatype = value; }
        }

        /// <summary>
        /// Gets/sets the ByteLength property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public uint ByteLength
        {
            get { return mstrByteLength; }
            set { mstrByteLength = value; }
        }

        /// <summary>
        /// Gets/sets the Enumerator property.
        /// </summary>
        [DataMemberAttribute(IsRequired = false)]
        public EnumInfo Enumerator
        {
            get { return mstrEnumerator; }
            set { mstrEnumerator = value; }
        }
        #endregion properties

        #region ctor

        public CipDatatypeInfo ( CipDatatype type, uint byteLength )
        {
            Datatype = type;
            ByteLength = byteLength;
        }

        /// <summary>
        /// Chains to the two-argument constructor so that Datatype and ByteLength are set first,
        /// then adds the enumerator.
        /// </summary>
        public CipDatatypeInfo ( CipDatatype type, uint byteLength, EnumInfo enumerator ) : this ( type, byteLength )
        {
            Enumerator = enumerator;
        }

        #endregion

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
