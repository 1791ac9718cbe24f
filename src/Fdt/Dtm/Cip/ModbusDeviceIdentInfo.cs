/*
 * Describes a Modbus device identity as a set of matchable entries. Each entry is a
 * DeviceIdentValue<string> carrying either a plain value or regular expressions. Vendor name,
 * product code and major/minor revision are required and set by the constructor. Vendor URL,
 * product name, model name and user application name are optional and start as null.
 * TransformProtocolSpecificProperties flattens the object into a generic list by passing each
 * present entry through TransformSingleValue, which renames it with a property-name constant from
 * CipInfo.
 */
using Fdt.Cip;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Cip
{
    [DataContract]
    public class ModbusDeviceIdentInfo : FdtDatatype<ModbusDeviceIdentInfo>
    {
        private DeviceIdentValue<string> vendorName;
        private DeviceIdentValue<string> productCode;
        private DeviceIdentValue<string> majorMinorRevision;
        private DeviceIdentValue<string> vendorUrl;
        private DeviceIdentValue<string> productName;
        private DeviceIdentValue<string> modelName;
        private DeviceIdentValue<string> userAppName;

        [DataMember(IsRequired = true)]
        public DeviceIdentValue<string> VendorName
        {
            get { return vendorName; }
            set { vendorName = value; }
        }

        [DataMember(IsRequired = true)]
        public DeviceIdentValue<string> ProductCode
        {
            get { return productCode; }
            set { productCode = value; }
        }

        [DataMember(IsRequired = true)]
        public DeviceIdentValue<string> MajorMinorRevision
        {
            get { return majorMinorRevision; }
            set { majorMinorRevision = value; }
        }

        [DataMember(IsRequired = false)]
        public DeviceIdentValue<string> VendorUrl
        {
            get { return vendorUrl; }
            set { vendorUrl = value; }
        }

        [DataMember(IsRequired = false)]
        public DeviceIdentValue<string> ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        [DataMember(IsRequired = false)]
        public DeviceIdentValue<string> ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        [DataMember(IsRequired = false)]
        public DeviceIdentValue<string> UserAppName
        {
            get { return userAppName; }
            set { userAppName = value; }
        }

        /// <summary>
        /// The parameter majorMinorVersion is stored in MajorMinorRevision. The optional members
        /// are not touched and remain null.
        /// </summary>
        public ModbusDeviceIdentInfo(DeviceIdentValue<string> vendorName, DeviceIdentValue<string> productCode,
            DeviceIdentValue<string> majorMinorVersion)
        {
            this.VendorName = vendorName;
            this.ProductCode = productCode;
            this.MajorMinorRevision = majorMinorVersion;
        }

        /// <summary>
        /// Appends up to seven entries, in a fixed order, labelled with a "Modbus" prefix. The three
        /// required fields are always added; an optional field that is null is left out.
        /// </summary>
        public void TransformProtocolSpecificProperties(FdtList<DeviceIdentValue<string>> list)
        {
            // The three required entries are added without a null check. If any of them is null,
            // TransformSingleValue throws a NullReferenceException when it reads
            // RegularExpressions, and entries appended before that point stay in the list.
            list.Add(TransformSingleValue<string>(
                CipInfo.PropertyNameModbusVendorName,
                VendorName));
            list.Add(TransformSingleValue<string>(
                CipInfo.PropertyNameModbusProductCode,
                ProductCode));
            list.Add(TransformSingleValue<string>(
                CipInfo.PropertyNameModbusMajorMinorRevision,
                MajorMinorRevision));
            // Each optional entry is checked on its own, so any subset may be present. The order
            // of these calls fixes the order of entries in the list.
            if (VendorUrl != null)
                list.Add(TransformSingleValue<string>(
                    CipInfo.PropertyNameModbusVendorUrl,
                    VendorUrl));
            if (ProductName != null)
                list.Add(TransformSingleValue<string>(
                    CipInfo.PropertyNameModbusProductName,
                    ProductName));
            if (ModelName != null)
                list.Add(TransformSingleValue<string>(
                    CipInfo.PropertyNameModbusModelName,
                    ModelName));
            if (UserAppName != null)
                list.Add(TransformSingleValue<string>(
                    CipInfo.PropertyNameModbusUserAppName,
                    UserAppName));
        }

        /// <summary>
        /// Builds a new entry under the given name. If the source has regular expressions, only
        /// those are carried over and its Value is dropped. Otherwise Value.ToString() becomes the
        /// plain value; for example, a revision whose Value is "2.1" and whose RegularExpressions
        /// is null becomes an entry named CipInfo.PropertyNameModbusMajorMinorRevision with value
        /// "2.1". A null Value with no expressions throws at ToString.
        /// </summary>
        private static DeviceIdentValue<string> TransformSingleValue<T>(string name, DeviceIdentValue<T> deviceIdentValue)
        {
            return deviceIdentValue.RegularExpressions != null ?
                new DeviceIdentValue<string>(name, deviceIdentValue.RegularExpressions) :
                new DeviceIdentValue<string>(name, deviceIdentValue.Value.ToString());
        }

        /// <summary>
        /// Adds no checks beyond those of the base datatype.
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }
    }
}
