using Fdt.Cip;
using Fdt.Dtm;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Cip
{
    /// <summary>
    /// Common interface for all CIP device scan information
    /// </summary>
    [DataContract]
    public abstract class DeviceScanInfo : ProtocolDeviceScanInfo
    {
        /// <summary>
        /// Status of the CIP device.
        /// </summary>
        [DataContract]
        [Flags]
        public enum CipDeviceStatus : ushort
        {
            /// <summary>
            /// The device is owned by a master.
            /// </summary>
            [EnumMember]
            Owned = 0x0001,
            /// <summary>
            /// Reserved bit 1 of the device status.
            /// </summary>
            [EnumMember]
            ReservedBit1 = 0x0002,
            /// <summary>
            /// The device is configured.
            /// </summary>
            [EnumMember]
            Configured = 0x0004,
            /// <summary>
            /// Reserved bit 3 of the device status.
            /// </summary>
            [EnumMember]
            ReservedBit3 = 0x0008,
            /// <summary>
            /// One of the TBD bits 4-7 of the device status.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus4 = 0x0010,
            /// <summary>
            /// One of the TBD bits 4-7 of the device status.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus5 = 0x0020,
            /// <summary>
            /// One of the TBD bits 4-7 of the device status.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus6 = 0x0040,
            /// <summary>
            /// One of the TBD bits 4-7 of the device status.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus7 = 0x0080,
            /// <summary>
            /// The device has experienced a minor recoverable fault
            /// and has recovered from the fault.
            /// </summary>
            [EnumMember]
            MinorRecoverableFault = 0x0100,
            /// <summary>
            /// The device has experienced a minor recoverable fault
            /// and has not recovered from the fault.
            /// </summary>
            [EnumMember]
            MinorUnrecoverableFault = 0x0200,
            /// <summary>
            /// The device has experienced a major recoverable fault
            /// and has recovered from the fault.
            /// </summary>
            [EnumMember]
            MajorRecoverableFault = 0x0400,
            /// <summary>
            /// The device has experienced a major recoverable fault
            /// and has not recovered from the fault.
            /// </summary>
            [EnumMember]
            MajorUnrecoverableFault = 0x0800,
            /// <summary>
            /// The device is operational and/or at one of its normal operating states.
            /// The specific state is device Specific.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus12 = 0x1000,
            /// <summary>
            /// The device is operational and/or at one of its normal operating states.
            /// The specific state is device Specific.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus13 = 0x2000,
            /// <summary>
            /// The device is operational and/or at one of its normal operating states.
            /// The specific state is device Specific.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus14 = 0x4000,
            /// <summary>
            /// The device is operational and/or at one of its normal operating states.
            /// The specific state is device Specific.
            /// </summary>
            [EnumMember]
            ExtendedDeviceStatus15 = 0x8000
        }

        /// <summary>
        /// Raw identity fields as scanned; the Transform overrides below turn them into the
        /// name/value pairs keyed by the CipInfo property names.
        /// </summary>
        private UInt16 _vendorID;
        private UInt16 _deviceType;
        private UInt16 _productCode;
        private String _productName;
        /// <summary>
        /// Held as text rather than two bytes, so any format the caller passes to a constructor is
        /// kept as given; the public constructor always produces "major.minor", e.g. major 2 and
        /// minor 15 give "2.15".
        /// </summary>
        private string _revision;
        /// <summary>
        /// Flags value, so several bits can be set at once, e.g. Owned | Configured is 0x0005;
        /// nothing here checks or clears the reserved bits.
        /// </summary>
        private CipDeviceStatus _status;
        /// <summary>
        /// Stays 0 unless set after construction, because neither constructor takes a serial
        /// number; TransformSerialNumber then reports "0".
        /// </summary>
        private UInt32 _serialNumber;

        /// <summary>
        /// Optional: when null, TransformProtocolSpecificProperties adds only product code and
        /// product name.
        /// </summary>
        private ModbusDeviceScanInfo _modbusScanInfo;

        #region CIP device description properties

        /// <summary>
        /// Vendor ID of the device.
        /// </summary>
        [DataMember(IsRequired = true)]
        public UInt16 VendorID
        {
            get { return _vendorID; }
            set { _vendorID = value; }
        }

        /// <summary>
        /// Device type ID of the device.
        /// </summary>
        [DataMember(IsRequired = true)]
        public UInt16 DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        /// <summary>
        /// Product code of the device.
        /// </summary>
        [DataMember(IsRequired = true)]
        public UInt16 ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        /// <summary>
        /// Product name of the device.
        /// </summary>
        [DataMember(IsRequired = true)]
        public String ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        /// <summary>
        /// Revision of the device. Major and minor revision are
        /// split into a string, using a dot as a seperator.
        /// </summary>
        [DataMember(IsRequired = true)]
        public String Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }

        /// <summary>
        /// Status of the CIP device.
        /// </summary>
        [DataMember(IsRequired = true)]
        public CipDeviceStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Serial number of the device.
        /// </summary>
        [DataMember(IsRequired = true)]
        public UInt32 SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Modbus specific scan information.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ModbusDeviceScanInfo ModbusScanInfo
        {
            get { return _modbusScanInfo; }
            set { _modbusScanInfo = value; }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vendorID">VendorID value</param>
        /// <param name="deviceType">DeviceType value</param>
        /// <param name="productCode">ProductCode value</param>
        /// <param name="productName">ProductName value</param>
        /// <param name="revision">Revision value</param>
        private DeviceScanInfo(UInt16 vendorID, UInt16 deviceType, UInt16 productCode, string productName, string revision)
        {
            // The private constructor leaves Status, SerialNumber and ModbusScanInfo at their
            // defaults (0, 0, null); callers set them through the properties.
            this.VendorID = vendorID;
            this.DeviceType = deviceType;
            this.ProductCode = productCode;
            this.ProductName = productName;
            // The revision string is stored as given; Revision is a required data member, so a
            // null here would be serialized as a missing required value.
            this.Revision = revision;
        }

        /// <summary>
        /// Contructor that assembles the revision from major and minor revision.
        /// </summary>
        /// <param name="vendorID">VendorID value</param>
        /// <param name="deviceType">DeviceType value</param>
        /// <param name="productCode">ProductCode value</param>
        /// <param name="productName">ProductName value</param>
        /// <param name="majorRevision">Major revision value to use in revision string.</param>
        /// <param name="minorRevision">Minor revision value to use in revision string.</param>
        public DeviceScanInfo(UInt16 vendorID, UInt16 deviceType, UInt16 productCode, string productName, byte majorRevision, byte minorRevision)
            : this(vendorID, deviceType, productCode, productName, String.Format("{0}.{1}", majorRevision, minorRevision))
        {
            // nothing to do here
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the scanned
        /// manufacturer Id.
        /// </summary>
        /// <returns>Transformed manufacturer Id</returns>
        protected override DeviceScanValue TransformManufacturerId()
        {
            // Vendor ID goes out as a decimal string, e.g. 0x0001 gives "1" and not "0x0001".
            return new DeviceScanValue(CipInfo.PropertyNameVendorId, this.VendorID.ToString());
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the scanned
        /// device type Id.
        /// </summary>
        /// <returns>Transformed device type Id</returns>
        protected override DeviceScanValue TransformDeviceTypeId()
        {
            return new DeviceScanValue(CipInfo.PropertyNameDeviceType, this.DeviceType.ToString());
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the scanned
        /// software revision information.
        /// </summary>
        /// <returns>Transformed software device type Id</returns>
        protected override DeviceScanValue TransformSoftwareRevision()
        {
            // Software and hardware revision both report the same Revision string under the same
            // property name, because this type holds only one revision value.
            return new DeviceScanValue(CipInfo.PropertyNameRevision, this.Revision);
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the hardware
        /// software revision information.
        /// </summary>
        /// <returns>Transformed hardware revision.</returns>
        protected override DeviceScanValue TransformHardwareRevision()
        {
            // Same key and value as TransformSoftwareRevision; a separate hardware revision would
            // need its own field.
            return new DeviceScanValue(CipInfo.PropertyNameRevision, this.Revision);
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the scanned
        /// protocol identification.
        /// </summary>
        /// <returns>Transformed protocol identification</returns>
        protected override DeviceScanValue TransformProtocolIdentificationProfile()
        {
            // The profile value is fixed for every CIP device and does not depend on scanned data.
            return new DeviceScanValue(CipInfo.PropertyNameProtocolIdentificationProfile,
                CipInfo.IdentityObjectProfile);
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the scanned
        /// serial number information.
        /// </summary>
        /// <returns>Transformed serial number</returns>
        protected override DeviceScanValue TransformSerialNumber()
        {
            return new DeviceScanValue(CipInfo.PropertyNameSerialNumber, this.SerialNumber.ToString());
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the scanned
        /// tag information.
        /// </summary>
        /// <returns>Transformed tag string, can only be null for CIP</returns>
        protected override DeviceScanValue TransformTag()
        {
            // No tag is scanned for CIP, so this always returns null; callers of the Transform
            // methods have to accept a null value.
            return null;
        }

        /// <summary>
        /// Notifies the derived protocol scan info implementation to transform the scanned
        /// device specific information into the transformed protocol specific parameter list.
        /// </summary>
        /// <returns>Transformed protocol specific properties</returns>
        protected override Fdt.FdtList<DeviceScanValue> TransformProtocolSpecificProperties()
        {
            // A new list is built on each call, so repeated calls do not add the same entries
            // twice.
            Fdt.FdtList<DeviceScanValue> parameter = new FdtList<DeviceScanValue>();

            parameter.Add(new DeviceScanValue(CipInfo.PropertyNameProductCode, this.ProductCode.ToString()));
            // ToString on a string returns the same string, but it throws if ProductName is null,
            // so ProductName must be set before the transform runs.
            parameter.Add(new DeviceScanValue(CipInfo.PropertyNameProductName, this.ProductName.ToString()));

            // Modbus values are added after product code and name, so the CIP entries always come
            // first in the list.
            if (ModbusScanInfo != null)
            {
                // The Modbus info adds its entries directly to this list instead of returning its
                // own.
                ModbusScanInfo.TransformProtocolSpecificProperties(parameter);
            }

            return parameter;
        }


        /// <summary>If the given value is not null the name and the value will be added to the given list.</summary>
        /// <param name="list">The list which gets maybe a new value.</param>
        /// <param name="name">The name of the value to add.</param>
        /// <param name="value">The value to add if it is not null.</param>
        static void AddIfNotNull(FdtList<DeviceScanValue> list, string name, string value)
        {
            // Skipping null keeps entries with no value out of the list, so the list holds no null
            // values.
            if (value != null)
            {
                list.Add(new DeviceScanValue(name, value));
            }
        }


        /// <summary>If the given value is not null the name and the value will be added to the given list.</summary>
        /// <param name="list">The list which gets maybe a new value.</param>
        /// <param name="name">The name of the value to add.</param>
        /// <param name="value">The value to add if it is not null.</param>
        static void AddIfNotNull(FdtList<DeviceScanValue> list, string name, object value)
        {
            // Boxed value types are never null here, so they are always added; their text comes
            // from ToString.
            if (value != null)
            {
                list.Add(new DeviceScanValue(name, value.ToString()));
            }
        }
    }
}
