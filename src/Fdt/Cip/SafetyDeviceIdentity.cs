namespace Fdt.Cip
{
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Safety Device Identity data type represents the fields of information stored in the
    /// data structure of the Safety Supervisor for a Safety Device. 
    /// </summary>    
    [DataContract]
    public class SafetyDeviceIdentity : FdtDatatype<SafetyDeviceIdentity>
    {
        /// <summary>
        /// Information that can classify its defined type (Vendor Specific)
        /// </summary>
        private ushort vendorID;
        /// <summary>
        /// Type of device (Vendor Specific)
        /// </summary>
        private ushort deviceType;
        /// <summary>
        /// Specific registered identifier of the device by the vendor 
        /// </summary>
        private ushort productCode;
        /// <summary>
        /// Smallest replaceable unit described by this specification (Major revision number)
        /// </summary>
        private byte majorRevision;
        /// <summary>
        /// Smallest replaceable unit described by this specification (Minor revision number)
        /// </summary>
        private byte minorRevision;
        /// <summary>
        /// Identify the device status.
        /// </summary>
        [DataContract]
        [System.Flags]
        public enum DeviceStatus : ushort
        {
            /// <summary>
            /// TRUE (1) if a configuration tool has established ownership of the Safety Supervisor and therefore
            /// the Safety Slave and Safety Interface Object
            /// See Table 7-8.3 – Device Status values for status bits Configured, VendorSpecific and 
            /// MinorRecoverableFault
            /// </summary>
            [EnumMember]
            Owned = 0x0001,
            /// <summary>
            /// Reserved, Shall be 0
            /// </summary>
            [EnumMember]
            ReservedBit1 = 0x0002,
            /// <summary>
            /// TRUE (1) if the application of the device is configured to be different from the manufacturer default.
            /// See Table 7-8.3 – Device Status values for status bits Owned, VendorSpecific and MinorRecoverableFault
            /// </summary>
            [EnumMember]
            Configured = 0x0004,
            /// <summary>
            /// Reserved, Shall be 0
            /// </summary>
            [EnumMember]
            ReservedBit3 = 0x0008,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus4 = 0x0010,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus5 = 0x0020,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus6 = 0x0040,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus7 = 0x0080,
            /// <summary>
            /// TRUE (1) if the device has detected a problem with itself or its connections, which requires
            /// maintenance but is optional
            /// </summary>
            [EnumMember]
            MinorRecoverableFault = 0x0100,
            /// <summary>
            /// TRUE (1) if the device has detected a problem within itself which requires maintenance but is
            /// optional
            /// </summary>
            [EnumMember]
            MinorUnrecoverableFault = 0x0200,
            /// <summary>
            /// TRUE (1) if the device has detected a problem with itself or its connections, which requires reset
            /// or reconfiguration
            /// </summary>
            [EnumMember]
            MajorRecoverableFault = 0x0400,
            /// <summary>
            /// TRUE (1) if the device has detected a problem within itself which requires disabling to recover
            /// </summary>
            [EnumMember]
            MajorUnrecoverableFault = 0x0800,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus12 = 0x1000,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus13 = 0x2000,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus14 = 0x4000,
            /// <summary>
            /// VendorSpecific
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus15 = 0x8000 
        }                     
        /// <summary>
        /// Identifies the safety device status.
        /// </summary>
        private DeviceStatus status;
        /// <summary>
        /// Unique number within the range of vendor ID
        /// </summary>
        private uint serialNumber;
        /// <summary>
        /// Human readable identification
        /// </summary>
        private string productName;

        /// <summary>
        /// Information that can classify its defined type (Vendor Specific).
        /// </summary>
        [DataMember(IsRequired = true)]
        public ushort VendorID
        {
            // Vendor ID, device type and product code are each 16 bits wide, so values range from
            // 0 to 65535.
            get { return this.vendorID; }
            set { this.vendorID = value; }
        }

        /// <summary>
        /// Type of device (Vendor Specific).
        /// </summary>
        [DataMember(IsRequired = true)]
        public ushort DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        /// <summary>
        /// Specific registered identifier of the device by the vendor.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ushort ProductCode
        {
            get { return this.productCode; }
            set { this.productCode = value; }
        }

        /// <summary>
        /// Smallest replaceable unit described by this specification (Major revision number).
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte MajorRevision
        {
            // Major and minor revision are one byte each, so each ranges from 0 to 255.
            get { return this.majorRevision; }
            set { this.majorRevision = value; }
        }

        /// <summary>
        /// Smallest replaceable unit described by this specification (Minor revision number).
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte MinorRevision
        {
            get { return this.minorRevision; }
            set { this.minorRevision = value; }
        }

        /// <summary>
        /// Identifies the safety device status.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeviceStatus Status
        {
            // A combination of flags: for example, Owned together with Configured is 0x0005.
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// Unique number within the range of vendor ID.
        /// </summary>
        [DataMember(IsRequired = true)]
        public uint SerialNumber
        {
            // Together with VendorID, the serial number is what tells two otherwise identical
            // devices apart.
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }

        /// <summary>
        /// Human readable identification.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ProductName
        {
            // Required in the contract, yet the constructor accepts null.
            get { return this.productName; }
            set { this.productName = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SafetyDeviceIdentity"/> class.
        /// </summary>
        /// <param name="vendorId">
        /// The vendor id.
        /// </param>
        /// <param name="deviceType">
        /// The device type.
        /// </param>
        /// <param name="productCode">
        /// The product code.
        /// </param>
        /// <param name="majorRevision">
        /// The major revision.
        /// </param>
        /// <param name="minorRevision">
        /// The minor revision.
        /// </param>
        /// <param name="status">
        /// The status.
        /// </param>
        /// <param name="serialNumber">
        /// The serial number.
        /// </param>
        /// <param name="productName">
        /// The product name.
        /// </param>
        public SafetyDeviceIdentity(
            ushort vendorId,
            ushort deviceType,
            ushort productCode,
            byte majorRevision,
            byte minorRevision,
            DeviceStatus status,
            uint serialNumber,
            string productName)
        {
            // Every contract member is required, so the constructor takes all eight values.
            this.VendorID = vendorId;
            this.DeviceType = deviceType;
            this.ProductCode = productCode;
            this.MajorRevision = majorRevision;
            this.MinorRevision = minorRevision;
            this.Status = status;
            this.SerialNumber = serialNumber;
            this.ProductName = productName;
        }

        /// <summary>
        /// Verify this instance.
        /// </summary>
        /// <see cref="FdtDatatype.Verify()"/>
        /// <see cref="VerificationException"/>
        public override void Verify()
        {
            base.Verify();
        }
    }
}
