/*
 * Describes which connections a CIP node supports: a required list of standard connections plus
 * optional safety details such as capacity, input and output connection lists, default connection
 * references and the supported safety formats. Only Connections is set by the constructor; every
 * safety member stays null until it is assigned, and each is marked optional, so a node without
 * safety support serializes with just its connection list. CipNode holds one of these as
 * SupportedConnections.
 */
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    [ DataContractAttribute ]
    public class SupportedConnectionSet : FdtDatatype< SupportedConnectionSet >
    {
        #region private members
        private FdtList<Connection> mstrConnections;
        private Fdt. Cip . SafetyConnectionCapacity mstrSafetyCapacity;
        private FdtList<Connection> mstrSafetyInputConnections;
        private FdtList<Connection> mstrSafetyOutputConnections;
        /// <summary>
        /// Plain array instead of FdtList; its position carries meaning, so reordering or removing
        /// elements changes which connection id each reference belongs to.
        /// </summary>
        private uint[] mstrSafetyDefaultConnections;
        /// <summary>
        /// Nullable, so null means no safety format is stated, which is different from any of the
        /// three enum values.
        /// </summary>
        private SafetyFormat? mstrSupportedSafetyFormats;
        #endregion

        [ DataMemberAttribute( IsRequired = true ) ]
        public FdtList<Connection> Connections
        {
            get { return mstrConnections; }
            set { mstrConnections = value; }
        }

        [ DataMemberAttribute( IsRequired = false ) ]
        public Fdt . Cip.SafetyConnectionCapacity SafetyCapacity
        {
            get { return mstrSafetyCapacity; }
            set { mstrSafetyCapacity = value; }
        }

        [ DataMemberAttribute ( IsRequired = false ) ]
        public FdtList<Connection> SafetyInputConnections
        {
            get { return mstrSafetyInputConnections; }
            set { mstrSafetyInputConnections = value; }
        }

        [ DataMemberAttribute( IsRequired = false ) ]
        public FdtList<Connection> SafetyOutputConnections
        {
            get { return mstrSafetyOutputConnections; }
            set { mstrSafetyOutputConnections = value; }
        }

        /// <summary>
        /// Index of the element represents the connection id, value is ConnectionReference
        /// </summary>
        [ DataMemberAttribute( IsRequired = false ) ]
        public uint[] SafetyDefaultConnections
        {
            get { return mstrSafetyDefaultConnections; }
            set { mstrSafetyDefaultConnections = value; }
        }

        [ DataMemberAttribute( IsRequired = false ) ]
        public SafetyFormat? SupportedSafetyFormats
        {
            get { return mstrSupportedSafetyFormats; }
            set { mstrSupportedSafetyFormats = value; }
        }
        #region  ctor

        /// <summary>
        /// Sets only the required list; all safety properties remain null here.
        /// </summary>
        public SupportedConnectionSet ( FdtList<Connection> connections )
        {
            Connections = connections ;
        }
        #endregion

        /// <summary>
        /// Default verification which verifies that the required fields are set.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Throws an exception if
        /// require fields are null.</exception>
        public override void Verify ( )
        {
            base . Verify ( ) ;
        }

        /// <summary>
        /// Nested enum, so outside code refers to it as SupportedConnectionSet.SafetyFormat.
        /// </summary>
        [ DataContractAttribute ]
        public enum SafetyFormat
        {
            [ EnumMemberAttribute ]
            BaseOnly = 1,
            [ EnumMemberAttribute ]
            ExtendedOnly = 2,
            /// <summary>
            /// Numerically 3 equals BaseOnly (1) plus ExtendedOnly (2), but the enum has no Flags
            /// attribute, so this is its own named value and not a bit combination.
            /// </summary>
            [ EnumMemberAttribute ]
            BaseAndExtended = 3
        }

    }
}
