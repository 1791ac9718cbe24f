// Stand-in for the outside Fdt base library: the network bases of ident info, network data and device addresses.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    /// <summary>What a frame application reads to identify a device; each value comes from the protocol's transform.</summary>
    [DataContract]
    public abstract class ProtocolDeviceIdentInfo : FdtDatatype<ProtocolDeviceIdentInfo>
    {
        public Guid ProtocolId { get { return GetProtocolId(); } }
        public DeviceIdentValue<string> ManufacturerId { get { return TransformManufacturerId(); } }
        public DeviceIdentValue<string> DeviceTypeId { get { return TransformDeviceTypeId(); } }
        public DeviceIdentValue<string> SoftwareRevision { get { return TransformSoftwareRevision(); } }
        public DeviceIdentValue<string> HardwareRevision { get { return TransformHardwareRevision(); } }
        public DeviceIdentValue<string> ProtocolIdentificationProfile { get { return TransformProtocolIdentificationProfile(); } }
        public FdtList<DeviceIdentValue<string>> ProtocolSpecificProperties { get { return TransformProtocolSpecificProperties(); } }

        protected abstract Guid GetProtocolId();
        protected abstract DeviceIdentValue<string> TransformManufacturerId();
        protected abstract DeviceIdentValue<string> TransformDeviceTypeId();
        protected abstract DeviceIdentValue<string> TransformSoftwareRevision();
        protected abstract DeviceIdentValue<string> TransformHardwareRevision();
        protected abstract DeviceIdentValue<string> TransformProtocolIdentificationProfile();
        protected abstract FdtList<DeviceIdentValue<string>> TransformProtocolSpecificProperties();

        /// <summary>The value's regular expressions under the given name when it has them, else its value as text.</summary>
        protected static DeviceIdentValue<string> TransformSingleValue<T>(string name, DeviceIdentValue<T> value)
        {
            return value.RegularExpressions != null ?
                new DeviceIdentValue<string>(name, value.RegularExpressions) :
                new DeviceIdentValue<string>(name, value.Value.ToString());
        }
    }

    [DataContract]
    public abstract class ProtocolNetworkData : FdtDatatype<ProtocolNetworkData>
    {
        public bool IsWritable { get { return GetIsWritable(); } }

        protected abstract bool GetIsWritable();
    }

    [DataContract]
    public abstract class ProtocolDeviceAddress : FdtDatatype<ProtocolDeviceAddress>
    {
        public string DeviceAddress { get { return TransformDeviceAddress(); } }

        protected abstract string TransformDeviceAddress();
    }
}
