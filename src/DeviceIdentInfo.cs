/*
 * Carries the identity values read from a CIP device and maps them onto the protocol-neutral ident
 * fields defined by ProtocolDeviceIdentInfo. Each protected override supplies one neutral field:
 * the protocol id comes straight from BusProtocolId, and the vendor, device type and revision
 * values are turned into string-valued DeviceIdentValue entries through TransformSingleValue under
 * the CipInfo property names. Product code, product name and any Modbus ident data leave the
 * object only through the protocol-specific property list. Modbus data exists only when the
 * seven-argument constructor is used.
 */
using System;
using System . Runtime . Serialization ;
using Fdt . Cip ;
using Fdt . Dtm . Network ;

namespace Fdt . Dtm . Cip
{
    /// <summary>
    /// Device discovery ident info for CIP devices. This class is implemented in the protocol
    /// framework support dynamically. The DTM just has to return it inside the
    /// QueryDeviceIdentInfo method of IProtocol interface.
    /// </summary>
    [ DataContractAttribute ]
    public sealed class DeviceIdentInfo : ProtocolDeviceIdentInfo
    {
        #region private members
        private Guid mstrBusProtocolId;
        private DeviceIdentValue<ushort?> mstrVendorID;
        private DeviceIdentValue<ushort?> mstrDeviceType;
        private DeviceIdentValue<ushort?> mstrProductCode;
        private DeviceIdentValue<string> mstrRevision;
        private DeviceIdentValue<string> mstrProductName;
        /// <summary>
        /// Optional extra ident data; null unless the seven-argument constructor supplied it.
        /// </summary>
        private ModbusDeviceIdentInfo mstrModbusIdentInfo;
        #endregion

        #region
        /// <summary>
        /// Gets/sets the BusProtocolId property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public Guid BusProtocolId
        {
            get { return mstrBusProtocolId; }
            set { mstrBusProtocolId = value; }
        }

        /// <summary>
        /// Gets/sets the VendorID property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public DeviceIdentValue<ushort?> VendorID
        {
            get { return mstrVendorID; }
            set { mstrVendorID = value; }
        }

        /// <summary>
        /// Gets/sets the DeviceType property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public DeviceIdentValue<ushort?> DeviceType
        {
            get { return mstrDeviceType; }
            set { mstrDeviceType = value; }
        }

        /// <summary>
        /// Gets/sets the ProductCode property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public DeviceIdentValue<ushort?> ProductCode
        {
            get { return mstrProductCode; }
            set { mstrProductCode = value; }
        }

        /// <summary>
        /// Gets/sets the Revision property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public DeviceIdentValue<string> Revision
        {
            get { return mstrRevision; }
            set { mstrRevision = value; }
        }

        /// <summary>
        /// Gets/sets the ProductName property.
        /// </summary>
        [DataMemberAttribute(IsRequired = true)]
        public DeviceIdentValue<string> ProductName
        {
            get { return mstrProductName; }
            set { mstrProductName = value; }
        }

        /// <summary>
        /// The property is private yet marked as a data member, so it is written and read during
        /// serialization while outside code can neither read nor set it after construction.
        /// </summary>
        [DataMemberAttribute(IsRequired = false)]
        private ModbusDeviceIdentInfo ModbusIdentInfo
        {
            get { return mstrModbusIdentInfo; }
            set { mstrModbusIdentInfo = value; }
        }
        #endregion properties
        #region ctor
        /// <summary>
        /// The arguments are in the order productName then revision, while the properties above are
        /// declared revision first; callers using positional arguments must follow this order.
        /// </summary>
        public DeviceIdentInfo ( Guid busProtocolId,
                                 DeviceIdentValue<ushort?> vendorId,
                                 DeviceIdentValue<ushort?> deviceType,
                                 DeviceIdentValue<ushort?> productCode,
                                 DeviceIdentValue<string> productName,
                                 DeviceIdentValue<string> revision )
        {
            BusProtocolId = busProtocolId;
            VendorID = vendorId;
            DeviceType = deviceType;
            ProductCode = productCode;
            ProductName = productName;
            Revision = revision;
        }

        /// <summary>
        /// Chains to the six-argument constructor so that all CIP values are set before the Modbus
        /// part is attached.
        /// </summary>
        public DeviceIdentInfo ( Guid busProtocolId,
                                 DeviceIdentValue<ushort?> vendorId,
                                 DeviceIdentValue<ushort?> deviceType,
                                 DeviceIdentValue<ushort?> productCode,
                                 DeviceIdentValue<string> productName,
                                 DeviceIdentValue<string> revision,
                                 ModbusDeviceIdentInfo modbusIdentInfo ) : this( busProtocolId, vendorId, deviceType, productCode, productName, revision )
        {
            ModbusIdentInfo = modbusIdentInfo;
        }
        #endregion // ctor
        #region Methods

        /// <summary>
        /// Gives the base class the protocol id taken directly from the stored BusProtocolId, with
        /// no conversion.
        /// </summary>
        protected override Guid GetProtocolId ( )
        {
            return BusProtocolId; 
        }

        /// <summary>
        /// The manufacturer id of the neutral model is taken from the CIP vendor ID, keyed by
        /// CipInfo.PropertyNameVendorId.
        /// </summary>
        protected override DeviceIdentValue<string> TransformManufacturerId ( )
        {
            return TransformSingleValue<ushort?>( CipInfo . PropertyNameVendorId, VendorID ); 
        }

        protected override DeviceIdentValue<string> TransformDeviceTypeId ( )
        {
            return TransformSingleValue<ushort?>( CipInfo . PropertyNameDeviceType, DeviceType ); 
        }

        /// <summary>
        /// The software revision and the hardware revision below both come from the same Revision
        /// value under the same property name, so the two neutral fields always match.
        /// </summary>
        protected override DeviceIdentValue<string> TransformSoftwareRevision ( )
        {
            return TransformSingleValue<string>( CipInfo . PropertyNameRevision, Revision );
        }

        protected override DeviceIdentValue<string> TransformHardwareRevision ( )
        {
            return TransformSingleValue<string>( CipInfo . PropertyNameRevision, Revision );
        }

        /// <summary>
        /// Unlike the other transforms, this one does not read instance data: it always reports the
        /// fixed CipInfo.IdentityObjectProfile value.
        /// </summary>
        protected override DeviceIdentValue<string> TransformProtocolIdentificationProfile ( )
        {
            return new DeviceIdentValue<string> ( CipInfo . PropertyNameProtocolIdentificationProfile, CipInfo . IdentityObjectProfile ); 
        }

        /// <summary>
        /// Builds a new list on each call: the product code entry comes first, then the product
        /// name entry, followed by whatever the Modbus part adds to the same list.
        /// </summary>
        protected override FdtList<DeviceIdentValue<string>> TransformProtocolSpecificProperties ( )
        {
            var properties = new FdtList< DeviceIdentValue< string > > ( );

            properties . Add ( TransformSingleValue<ushort?>( CipInfo . PropertyNameProductCode, ProductCode ) );

            properties . Add ( TransformSingleValue<string>( CipInfo . PropertyNameProductName, ProductName ) );

            // The Modbus part is passed the list itself and is expected to append its entries to
            // it; when no Modbus data exists, the list holds exactly the two CIP entries.
            if ( ModbusIdentInfo != null )
                ModbusIdentInfo . TransformProtocolSpecificProperties ( properties );

            return properties;
        }
        #endregion methods

    }
}
