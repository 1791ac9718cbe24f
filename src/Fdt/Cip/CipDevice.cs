/*
 * Holds a CIP device as a pair of required serialized members: its DeviceScanInfo identity and the
 * TargetAddress it is reached at. It also declares a 16-bit flags enum for a device status word.
 * Verify only runs the base datatype check.
 */
using System.Runtime.Serialization;

using Fdt.Dtm.Cip;

namespace Fdt.Cip
{
    [DataContract]
    public class CipDevice : FdtDatatype<CipDevice>
    {
        private DeviceScanInfo deviceIdentity;
        private TargetAddress deviceAddress;

        /// <summary>
        /// Each member uses a single bit, so one ushort can hold several flags combined with
        /// bitwise OR; for example, Owned | Configured is 0x0001 | 0x0004 = 0x0005.
        /// </summary>
        [DataContract]
        [System.Flags]
        public enum DeviceStatus : ushort
        {
            [EnumMember]
            Owned = 0x0001,
            [EnumMember]
            ReservedBit1 = 0x0002,
            [EnumMember]
            Configured = 0x0004,
            [EnumMember]
            ReservedBit3 = 0x0008,
            [EnumMember]
            ExtendedDeviceStatus4 = 0x0010,
            [EnumMember]
            ExtendedDeviceStatus5 = 0x0020,
            [EnumMember]
            ExtendedDeviceStatus6 = 0x0040,
            [EnumMember]
            ExtendedDeviceStatus7 = 0x0080,
            [EnumMember]
            MinorRecoverableFault = 0x0100,
            [EnumMember]
            MinorUnrecoverableFault = 0x0200,
            [EnumMember]
            MajorRecoverableFault = 0x0400,
            [EnumMember]
            MajorUnrecoverableFault = 0x0800,
            [EnumMember]
            ExtendedDeviceStatus12 = 0x1000,
            [EnumMember]
            ExtendedDeviceStatus13 = 0x2000,
            [EnumMember]
            ExtendedDeviceStatus14 = 0x4000,
            [EnumMember]
            ExtendedDeviceStatus15 = 0x8000 
        }

        [DataMember(IsRequired = true)]
        public DeviceScanInfo DeviceIdentity
        {
            get { return deviceIdentity; }
            set { deviceIdentity = value; }
        }

        [DataMember(IsRequired = true)]
        public TargetAddress DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        /// <summary>
        /// Both arguments go through the property setters unchanged, and a null identity or address
        /// is stored as given.
        /// </summary>
        public CipDevice(DeviceScanInfo deviceIdentity, TargetAddress deviceAddress)
        {
            this.DeviceIdentity = deviceIdentity;
            this.DeviceAddress = deviceAddress;
        }

        /// <summary>
        /// Adds no checks of its own beyond those of the base type.
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }
    }
}
