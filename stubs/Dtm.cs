// Stand-in for the outside Fdt base library: device identification and scan values and the scan info base.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    /// <summary>A named ident value, given either as a value or as regular expressions to match.</summary>
    [DataContract]
    public class DeviceIdentValue<T> : FdtDatatype<DeviceIdentValue<T>>
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public T Value { get; set; }

        [DataMember]
        public FdtList<string> RegularExpressions { get; set; }

        public DeviceIdentValue(string name, T value)
        {
            Name = name;
            Value = value;
        }

        public DeviceIdentValue(string name, FdtList<string> regularExpressions)
        {
            Name = name;
            RegularExpressions = regularExpressions;
        }
    }

    [DataContract]
    public class DeviceScanValue : FdtDatatype<DeviceScanValue>
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }

        public DeviceScanValue(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    /// <summary>What a frame application reads of a scanned device; each value comes from the protocol's transform.</summary>
    [DataContract]
    public abstract class ProtocolDeviceScanInfo : FdtDatatype<ProtocolDeviceScanInfo>
    {
        public DeviceScanValue ManufacturerId { get { return TransformManufacturerId(); } }
        public DeviceScanValue DeviceTypeId { get { return TransformDeviceTypeId(); } }
        public DeviceScanValue SoftwareRevision { get { return TransformSoftwareRevision(); } }
        public DeviceScanValue HardwareRevision { get { return TransformHardwareRevision(); } }
        public DeviceScanValue ProtocolIdentificationProfile { get { return TransformProtocolIdentificationProfile(); } }
        public DeviceScanValue SerialNumberValue { get { return TransformSerialNumber(); } }
        public DeviceScanValue Tag { get { return TransformTag(); } }
        public FdtList<DeviceScanValue> ProtocolSpecificValues { get { return TransformProtocolSpecificProperties(); } }

        protected abstract DeviceScanValue TransformManufacturerId();
        protected abstract DeviceScanValue TransformDeviceTypeId();
        protected abstract DeviceScanValue TransformSoftwareRevision();
        protected abstract DeviceScanValue TransformHardwareRevision();
        protected abstract DeviceScanValue TransformProtocolIdentificationProfile();
        protected abstract DeviceScanValue TransformSerialNumber();
        protected abstract DeviceScanValue TransformTag();
        protected abstract FdtList<DeviceScanValue> TransformProtocolSpecificProperties();
    }
}
