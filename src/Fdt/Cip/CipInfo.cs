using System;

namespace Fdt.Cip
{
    /// <summary>
    /// Contains info about datatypes for the CIP protocol.
    /// </summary>
    public abstract class CipInfo
    {
        /// <summary>
        /// Name of the property which describes the protocol identification
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameProtocolIdentificationProfile = "Protocol Identification Profile";
        /// <summary>
        /// Name of the identification profile for the CIP object
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string IdentityObjectProfile = "CIP Identity Object";
        /// <summary>
        /// Property string describing a Modbus CIP device for which
        /// the device info could not be read.
        /// </summary>
        internal const string UnknownModbusDevice = "Unknown Modbus Device";
        /// <summary>
        /// Name of the property which describes the vendor id of any CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameVendorId = "Vendor ID";
        /// <summary>
        /// Name of the property which describes the device type of any CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameDeviceType = "Device Type";
        /// <summary>
        /// Name of the property which describes the revision of any CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameRevision = "Revision";
        /// <summary>
        /// Name of the property which describes the product code of any CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameProductCode = "Product Code";
        /// <summary>
        /// Name of the property which describes the product name of any CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameProductName = "Product Name";
        /// <summary>
        /// Name of the property which describes the serial number of any CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameSerialNumber = "Serial Number";
        /// <summary>
        /// Name of the property which describes the vendor name of any CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameModbusVendorName = "Modbus Vendor Name";
        /// <summary>
        /// Name of the property which describes the product code of Modbus CIP device
        /// as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameModbusProductCode = "Modbus Product Code";
        /// <summary>
        /// Name of the property which describes the major minor revision of Modbus specific
        /// CIP device as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameModbusMajorMinorRevision = "Modbus Major Minor Revision";
        /// <summary>
        /// Name of the property which describes the vendor URL of Modbus specific
        /// CIP device as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameModbusVendorUrl = "Modbus Vendor Url";
        /// <summary>
        /// Name of the property which describes the product name of Modbus specific
        /// CIP device as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameModbusProductName = "Modbus Product Name";
        /// <summary>
        /// Name of the property which describes the model name of Modbus specific
        /// CIP device as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameModbusModelName = "Modbus Model Name";
        /// <summary>
        /// Name of the property which describes the user application name of Modbus specific
        /// CIP device as specified in the DTM behaviour.
        /// </summary>
        internal const string PropertyNameModbusUserAppName = "Modbus User Application Name";
    }
}
