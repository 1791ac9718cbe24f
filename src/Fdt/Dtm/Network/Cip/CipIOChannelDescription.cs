using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// buffer format
    /// </summary>
    [DataContract]
    public class BufferFormat : FdtDatatype<BufferFormat>
    {
        /// <summary>
        /// Both references are optional; each constructor sets one of them.
        /// </summary>
        private ParameterReference _paramRef;
        private AssemblyMemberDefinitions _assemRef;

        /// <summary>
        /// gets or sets the parameter reference
        /// </summary>
        [DataMember(IsRequired = false)]
        public ParameterReference ParamRef
        {
            get { return _paramRef; }
            set { _paramRef = value; }
        }

        /// <summary>
        /// gets or sets the assembly reference
        /// </summary>
        [DataMember(IsRequired = false)]
        public AssemblyMemberDefinitions AssemRef
        {
            get { return _assemRef; }
            set { _assemRef = value; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="paramRef">parameter reference</param>
        public BufferFormat(ParameterReference paramRef)
        {
            // Only ParamRef is set; AssemRef stays null.
            ParamRef = paramRef;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="assemRef">assembly reference</param>
        public BufferFormat(AssemblyMemberDefinitions assemRef)
        {
            AssemRef = assemRef;
        }

        /// <summary>
        /// Verifies the current data type
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }
    }

    /// <summary>
    /// Real-time Transfer Format and related connection parameter
    /// <seealso cref="CIP_BibleEDN2_1"/>
    /// </summary>
    [DataContract]
    public class ConnectionParams : FdtDatatype<ConnectionParams>
    {
        /// <summary>
        /// CIP connection priority
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: Table 3-4.2 Connection Priority Subfield Bit Allocations
        /// </summary>
        [DataContract]
        [Flags]
        public enum ConnectionPriority : byte
        {
            /// <summary>
            /// low priority
            /// </summary>
            [EnumMember]
            Low = 0x01,

            /// <summary>
            /// high priority
            /// </summary>
            [EnumMember]
            High = 0x02,

            /// <summary>
            /// scheduled prioity
            /// </summary>
            [EnumMember]
            Scheduled = 0x04,

            /// <summary>
            /// urgent priority
            /// </summary>
            [EnumMember]
            Urgent = 0x08
        }

        /// <summary>
        /// CIP connection types
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: 3.3.1.2.2 Connection Type: Bit Allocation Assignments
        /// </summary>
        [DataContract]
        [Flags]
        public enum ConnectionType : byte
        {
            /// <summary>
            /// NULL connection type
            /// </summary>
            [EnumMember]
            Null = 0x01,

            /// <summary>
            /// Multicast connection type
            /// </summary>
            [EnumMember]
            Multicast = 0x02,

            /// <summary>
            /// Point2Point connection type
            /// </summary>
            [EnumMember]
            Point2Point = 0x04,

            /// <summary>
            /// reserved connection type
            /// </summary>
            [EnumMember]
            Reserved = 0x08
        }

        /// <summary>
        /// CIP real-time transfer formats
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: 3.3.1.2.3 Real-time Format Field Bit Allocation Assignments
        /// </summary>
        [DataContract]
        public enum RealTimeTransferFormat : byte
        {
            /// <summary>
            /// Modeless real-time transfer format
            /// </summary>
            [EnumMember]
            Modeless = 0,

            /// <summary>
            /// Zero Data Length real-time transfer format
            /// </summary>
            [EnumMember]
            ZeroLenghtData = 1,

            /// <summary>
            /// real-time transfer format 2
            /// </summary>
            [EnumMember]
            Format2 = 2,

            /// <summary>
            /// Heartbeat real-time transfer format
            /// </summary>
            [EnumMember]
            Heartbeat = 3,

            /// <summary>
            /// Run idle header real-time transfer format
            /// </summary>
            [EnumMember]
            RunIdleHeader = 4,

            /// <summary>
            /// Safety real-time transfer format
            /// </summary>
            [EnumMember]
            Safety = 5,

            /// <summary>
            /// real-time transfer format 6
            /// </summary>
            [EnumMember]
            Format6 = 6,

            /// <summary>
            /// real-time transfer format 7
            /// </summary>
            [EnumMember]
            Format7 = 7
        }

        /// <summary>
        /// The fixed and variable size flags are stored separately, so both can be true at the same
        /// time; nothing here checks that they agree with Size.
        /// </summary>
        private bool _fixedSizeSupported;
        private bool _variableSizeSupported;
        /// <summary>
        /// A plain 0 to 7 code, not flags: one format per instance, and Modeless is 0 and therefore
        /// the default.
        /// </summary>
        private RealTimeTransferFormat _supportedTransferFormat;
        /// <summary>
        /// Flags enum, e.g. Multicast | Point2Point is 0x06.
        /// </summary>
        private ConnectionType _supportedConnections;
        private ConnectionPriority _supportedPriorities;
        private bool? _reservedBit;
        /// <summary>
        /// Null means no RPI was given; no unit or range is enforced here.
        /// </summary>
        private UInt32? _rpi;
        private UInt16? _size;
        /// <summary>
        /// Required data member, but no constructor sets it, so it stays null until it is assigned
        /// directly.
        /// </summary>
        private BufferFormat _format;

        /// <summary>
        /// Gets or sets whether fixed size is supported.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool FixedSizeSupported
        {
            get { return _fixedSizeSupported; }
            set { _fixedSizeSupported = value; }
        }

        /// <summary>
        /// Gets or sets whether variable size is supported
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool VariableSizeSupported
        {
            get { return _variableSizeSupported; }
            set { _variableSizeSupported = value; }
        }

        /// <summary>
        /// Gets or sets the supported transport format.
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: Table 3-4.4: Real-Time Format Field Bit Allocations
        /// </summary>
        [DataMember(IsRequired = true)]
        public RealTimeTransferFormat SupportedRealTimeTransferFormat
        {
            get { return _supportedTransferFormat; }
            set { _supportedTransferFormat = value; }
        }

        /// <summary>
        /// Gets or sets the supported CIP connection type(s)
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: Table 3-4.5: Connection Type Bit Allocations
        /// </summary>
        [DataMember(IsRequired = true)]
        public ConnectionType SupportedConnectionTypes
        {
            get { return _supportedConnections; }
            set { _supportedConnections = value; }
        }

        /// <summary>
        /// Gets or sets the supported CIP connection priorities
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: Table 3-4.5: Connection Type Bit Allocations
        /// </summary>
        [DataMember(IsRequired = true)]
        public ConnectionPriority SupportedConnectionPriorities
        {
            get { return _supportedPriorities; }
            set { _supportedPriorities = value; }
        }

        /// <summary>
        /// gets or sets whether reserved bit after RTTF(Real-Time Transfer Format) was set.
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: Table 3-4.4: Real-Time Format Field Bit Allocations
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? ReservedBitAfterRTTF
        {
            get { return _reservedBit; }
            set { _reservedBit = value; }
        }

        /// <summary>
        /// Gets or sets the RPI value
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: 3.3.1.2 O→T and T→O Connection Parameters
        /// </summary>
        [DataMember(IsRequired = false)]
        public UInt32? Rpi
        {
            get { return _rpi; }
            set { _rpi = value; }
        }

        /// <summary>
        /// Gets or sets the size
        /// </summary>
        [DataMember(IsRequired = false)]
        public UInt16? Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Gets or sets the buffer format
        /// </summary>
        [DataMember(IsRequired = true)]
        public BufferFormat Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>
        /// Creates an instance supporting real-time transfer
        /// </summary>
        /// <param name="fixedSizeSupport">fixed size supported bit</param>
        /// <param name="variableSizeSupport">variable size supported bit</param>
        /// <param name="RealTimeTranserFormats">real-time data transfer format</param>
        /// <param name="connectionTypes">supported connection type(s)</param>
        /// <param name="connectionPriorities">supported connection priority(ies)</param>
        /// <param name="size"> size of the T→O/O→T connections  (Must not be specified if 
        /// FIXED=1;Required if FIXED=0)</param>
        /// <param name="rpi">O→T/T→O guaranteed production rate</param>
        public ConnectionParams(bool fixedSizeSupport, bool variableSizeSupport, RealTimeTransferFormat RealTimeTranserFormats,
            ConnectionType connectionTypes, ConnectionPriority connectionPriorities,
            UInt16? size, UInt32? rpi)
        {
            FixedSizeSupported = fixedSizeSupport;
            VariableSizeSupported = variableSizeSupport;

            SupportedRealTimeTransferFormat = RealTimeTranserFormats;
            SupportedConnectionTypes = connectionTypes;
            SupportedConnectionPriorities = connectionPriorities;
            // Stored as given; the documented rule that size is left out when fixed size applies
            // and required otherwise is not checked here.
            Size = size;
            Rpi = rpi;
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
