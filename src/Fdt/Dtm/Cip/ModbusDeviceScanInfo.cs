using Fdt.Cip;
using Fdt.Dtm.Cip;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Cip
{
    /// <summary>Data class containing protocol-specific Modbus device scan information.</summary>
    [DataContract]
    public class ModbusDeviceScanInfo : Fdt.FdtDatatype<ModbusDeviceScanInfo>
    {
        /// <summary>Gets or sets the vendor name.</summary>
        /// <remarks>Modbus concept.</remarks>
        [DataMember(IsRequired = true)]
        public string VendorName { get; set; }

        /// <summary>Gets or sets the product code.</summary>
        /// <remarks>Modbus concept.</remarks>
        [DataMember(IsRequired = true)]
        public string ProductCode { get; set; }

        /// <summary>Gets or sets the major minor revision.</summary>
        /// <remarks>Modbus concept.</remarks>
        [DataMember(IsRequired = true)]
        public string MajorMinorRevision { get; set; }

        /// <summary>Gets or sets the vendor URL.</summary>
        /// <remarks>Modbus concept.</remarks>
        [DataMember(IsRequired = false)]
        public string VendorUrl { get; set; }

        /// <summary>Gets or sets the product name.</summary>
        /// <remarks>Modbus concept.</remarks>
        [DataMember(IsRequired = false)]
        public string ProductName { get; set; }

        /// <summary>Gets or sets the model name.</summary>
        /// <remarks>Modbus concept.</remarks>
        [DataMember(IsRequired = false)]
        public string ModelName { get; set; }

        /// <summary>Gets or sets the user application name.</summary>
        /// <remarks>Modbus concept.</remarks>
        [DataMember(IsRequired = false)]
        public string UserAppName { get; set; }

        /// <summary>Creates an instance of the ModbusDeviceScanInfo type.</summary>
        /// <param name="vendorName">Sets the <see cref="VendorName"/> property.</param>
        /// <param name="productCode">Sets the <see cref="ProductCode"/> property.</param>
        /// <param name="majorMinorVersion">Sets the <see cref="MajorMinorRevision"/> property.</param>
        public ModbusDeviceScanInfo(string vendorName, string productCode, string majorMinorVersion)
        {
            // The parameter named majorMinorVersion fills the MajorMinorRevision property. The
            // four optional properties stay null until set.
            VendorName = vendorName;
            ProductCode = productCode;
            MajorMinorRevision = majorMinorVersion;
        }

        /// <summary>Transforms the protocol-specific device scan information to generic device scan information.</summary>
        /// <param name="list">A reference to the <see cref="DeviceScanInfo.ProtocolSpecificValues"/> which represents a list of generic <see cref="DeviceScanValue"/> elements.</param>
        public void TransformProtocolSpecificProperties(FdtList<DeviceScanValue> list)
        {
            // Entries are appended to the caller's list, which is never cleared. Calling this
            // twice on the same list adds all seven entries a second time. The order is fixed, and
            // optional values are added even when they are null.
            list.Add(new DeviceScanValue(CipInfo.PropertyNameModbusVendorName, VendorName));
            list.Add(new DeviceScanValue(CipInfo.PropertyNameModbusProductCode, ProductCode));
            list.Add(new DeviceScanValue(CipInfo.PropertyNameModbusMajorMinorRevision, MajorMinorRevision));
            list.Add(new DeviceScanValue(CipInfo.PropertyNameModbusVendorUrl, VendorUrl));
            list.Add(new DeviceScanValue(CipInfo.PropertyNameModbusProductName, ProductName));
            list.Add(new DeviceScanValue(CipInfo.PropertyNameModbusModelName, ModelName));
            list.Add(new DeviceScanValue(CipInfo.PropertyNameModbusUserAppName, UserAppName));
        }

        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // Only VendorName, ProductCode and MajorMinorRevision are required members. The URL
            // and name fields may be absent.
            base.Verify(); // ensures existence of all required properties 
        }
    }
}
