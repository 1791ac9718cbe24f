using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// Triggers and transport mask for CIP channels
    /// </summary>
    [DataContract]
    public class TriggerAndTransportMask : FdtDatatype<TriggerAndTransportMask>
    {
        /// <summary>
        /// CIP transport classes
        /// <seealso cref="CIP_BibleEDN2_1"/> 2: 2.5.3.3 Transport Class Bit Allocation Assignments
        /// </summary>
        [DataContract]
        [Flags]
        public enum TransportClass : UInt16
        {
            // 0x0001
            /// <summary>
            /// class 0 transport class
            /// </summary>
            [EnumMember]
            Class0 = 0x01,

            // 0x0002
            /// <summary>
            /// class 1 transport class
            /// </summary>
            [EnumMember]
            Class1 = 0x02,

            // 0x0004
            /// <summary>
            /// CIP Class 2 connection also referred to as UCMM
            /// </summary>
            [EnumMember]
            Class2 = 0x04,

            // 0x0008
            /// <summary>
            /// class 3 transport class
            /// </summary>
            [EnumMember]
            Class3 = 0x08,

            // 0x0010
            /// <summary>
            /// class 4 transport class
            /// </summary>
            [EnumMember]
            Class4 = 0x10,

            // 0x0020
            /// <summary>
            /// class 5 transport class
            /// </summary>
            [EnumMember]
            Class5 = 0x20,

            // 0x0040
            /// <summary>
            /// class 6 transport class
            /// </summary>
            [EnumMember]
            Class6 = 0x40,

            /// <summary>
            /// Class 7 TransportClass
            /// </summary>
            [EnumMember]
            Class7 = 0x80,

            /// <summary>
            /// Class 8 TransportClass
            /// </summary>
            [EnumMember]
            Class8 = 0x100,

            /// <summary>
            /// Class 9 TransportClass
            /// </summary>
            [EnumMember]
            Class9 = 0x200,

            /// <summary>
            /// Class 10 TransportClass
            /// </summary>
            [EnumMember]
            Class10 = 0x400,

            /// <summary>
            /// Class 11 TransportClass
            /// </summary>
            [EnumMember]
            Class11 = 0x800,

            /// <summary>
            /// Class 12 TransportClass
            /// </summary>
            [EnumMember]
            Class12 = 0x1000,

            /// <summary>
            /// Class 13 TransportClass
            /// </summary>
            [EnumMember]
            Class13 = 0x2000,

            /// <summary>
            /// Class 14 TransportClass
            /// </summary>
            [EnumMember]
            Class14 = 0x4000,

            /// <summary>
            /// Class 15 TransportClass
            /// </summary>
            [EnumMember]
            Class15 = 0x8000
        }

        /// <summary>
        /// CIP application type
        /// <seealso cref="CIP_BibleEDN2_1"/> 4: 5.2.1.2 Page 3
        /// </summary>
        [DataContract]
        public enum ApplicationType : byte
        {
            /// <summary>
            /// listen only application trigger 0x01
            /// </summary>
            [EnumMember]
            listenOnly = 0x01,

            /// <summary>
            /// input only application trigger 0x02
            /// </summary>
            [EnumMember]
            inputOnly = 0x02,

            /// <summary>
            /// exclusive owner application trigger 0x04
            /// </summary>
            [EnumMember]
            exclusiveOwner = 0x04,

            /// <summary>
            /// redundant owner application trigger 0x08
            /// </summary>
            [EnumMember]
            redundantOwner = 0x08
        }

        /// <summary>
        /// Flags enum: several transport classes can be set together, e.g. Class0 | Class1 is
        /// 0x0003.
        /// </summary>
        private TransportClass _supportedTransport;
        private ProductionTrigger _supportedTrigger;
        /// <summary>
        /// Not a flags enum, although its values are single bits; a combination would not match a
        /// named member.
        /// </summary>
        private ApplicationType _supportedType;

        /// <summary>
        /// Null means the bit was not given, which is different from false; all four are optional
        /// data members and may be missing after deserialization.
        /// </summary>
        private bool? _reserved28;
        private bool? _reserved29;
        private bool? _reserved30;
        private bool? _isServer;

        /// <summary>
        /// Gets or sets the supported transport classes
        /// </summary>
        [DataMember(IsRequired = true)]
        public TransportClass SupportedTransportClasses
        {
            get { return _supportedTransport; }
            set { _supportedTransport = value; }
        }

        /// <summary>
        /// Defines whether the Server must support change of state 
        /// and/or cyclic production triggers.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ProductionTrigger SupportedProductionTrigger
        {
            get { return _supportedTrigger; }
            set { _supportedTrigger = value; }
        }

        /// <summary>
        /// Gets and sets the supported application type. 
        /// For so-called Listen Only/Input Only connections, we don’t 
        /// know who will own the connection and it doesn’t matter.
        /// A connection can be simply a measurement transport between two connections.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ApplicationType SupportedApplicationType
        {
            get { return _supportedType; }
            set { _supportedType = value; }
        }

        /// <summary>
        /// This property is for reserved purpose (Bit 28: unused reserved section of trigger word)
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? Reserved28
        {
            get { return _reserved28; }
            set { _reserved28 = value; }
        }

        /// <summary>
        /// This property is for reserved purpose (Bit 29: unused reserved section of trigger word)
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? Reserved29
        {
            get { return _reserved29; }
            set { _reserved29 = value; }
        }

        /// <summary>
        /// Gets and sets whether Reserved bit 30 (unused reserved section of trigger word) is supported
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? Reserved30
        {
            get { return _reserved30; }
            set { _reserved30 = value; }
        }

        /// <summary>
        /// 1 = Server, 0 = Client
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? IsServer
        {
            get
            {
                return _isServer;
            }
            set
            {
                _isServer = value;
            }
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public TriggerAndTransportMask()
            : base()
        {
            // The defaults below fill the three required members, so an instance built without
            // arguments can still be serialized; IsServer and the reserved bits stay null.
            SupportedTransportClasses = TransportClass.Class0;
            SupportedProductionTrigger = ProductionTrigger.Cyclic;
            SupportedApplicationType = ApplicationType.exclusiveOwner;
        }

        /// <summary>
        /// CIP channel transmission typing info constructor
        /// </summary>
        /// <param name="transport">Transport class(es)</param>
        /// <param name="trigger">Trigger</param>
        /// <param name="type">Type</param>
        /// <param name="isServer">Server/>Client</param>
        public TriggerAndTransportMask(TransportClass transport,
            ProductionTrigger trigger, ApplicationType type,
            bool? isServer)
            : base()
        {
            SupportedTransportClasses = transport;
            SupportedProductionTrigger = trigger;
            SupportedApplicationType = type;
            // A null isServer means the role is not stated, which is not the same as false
            // (client).
            IsServer = isServer;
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
