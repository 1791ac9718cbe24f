/*
 * Checks what the CIP ident and scan infos give a frame application as named text values. The
 * ident info is built through the Ident helper and is read both directly and after an XML round
 * trip. The scan info is built through the caller type EtherNetIPScanInfo, then wrapped in a
 * CipDevice inside a CipConnectResponse, verified and round-tripped.
 */
using System;
using System.Linq;
using Fdt.Dtm;
using Fdt.Dtm.Cip;
using Fdt.Dtm.Network.Cip;
using Fdt.Communication.Cip;
using Xunit;

namespace Fdt.Cip.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// A fixed GUID, so ProtocolId can be compared after the round trip.
        /// </summary>
        static readonly Guid Protocol = new Guid("0b7e5f3c-6b2a-4d8e-9c1f-2a3b4c5d6e7f");

        /// <summary>
        /// Fixes every value except the vendor and the Modbus part. Its one revision, "2.15", is
        /// expected as both the software and the hardware revision.
        /// </summary>
        static DeviceIdentInfo Ident(DeviceIdentValue<ushort?> vendorId, ModbusDeviceIdentInfo modbus)
        {
            return new DeviceIdentInfo(Protocol, vendorId, new DeviceIdentValue<ushort?>("Type", 12),
                new DeviceIdentValue<ushort?>("Code", 55), new DeviceIdentValue<string>("Name", "Adapter"),
                new DeviceIdentValue<string>("Rev", "2.15"), modbus);
        }

        [Fact]
        public void DeviceIdentInfo_GivesItsIdentValues_WithTheModbusEntriesThatAreSet()
        {
            var modbus = new ModbusDeviceIdentInfo(new DeviceIdentValue<string>("V", "Acme"),
                new DeviceIdentValue<string>("C", "A-1"), new DeviceIdentValue<string>("R", "1.2"));
            // The asserts run on the copy read back from XML. The names passed in ("Vendor", "V")
            // are replaced by fixed names such as "Vendor ID".
            var ident = Xml.RoundTrip(Ident(new DeviceIdentValue<ushort?>("Vendor", 1), modbus));

            Assert.Equal(Protocol, ident.ProtocolId);
            // The ushort? 1 is given as the text "1".
            Assert.Equal(("Vendor ID", "1"), (ident.ManufacturerId.Name, ident.ManufacturerId.Value));
            Assert.Equal("12", ident.DeviceTypeId.Value);
            Assert.Equal("2.15", ident.SoftwareRevision.Value);
            Assert.Equal("2.15", ident.HardwareRevision.Value);
            Assert.Equal("CIP Identity Object", ident.ProtocolIdentificationProfile.Value);
            // The expected order is the product code and name, then the three Modbus entries that
            // were given.
            Assert.Equal(new[] { "Product Code=55", "Product Name=Adapter", "Modbus Vendor Name=Acme",
                "Modbus Product Code=A-1", "Modbus Major Minor Revision=1.2" },
                ident.ProtocolSpecificProperties.Select(p => p.Name + "=" + p.Value));

            // This changes the same Modbus object after the first ident was built. A fresh ident
            // built from it then lists the model name as well.
            modbus.ModelName = new DeviceIdentValue<string>("M", "X200");
            var properties = Ident(new DeviceIdentValue<ushort?>("Vendor", 1), modbus).ProtocolSpecificProperties;
            // Five entries as above plus the model name.
            Assert.Equal(6, properties.Count);
            Assert.Equal("X200", properties.Single(p => p.Name == "Modbus Model Name").Value);
        }

        [Fact]
        public void IdentValues_GiveRegularExpressionsBeforeTheirValue()
        {
            var modbus = new ModbusDeviceIdentInfo(new DeviceIdentValue<string>("V", new FdtList<string> { "^Ac" }),
                new DeviceIdentValue<string>("C", "A-1"), new DeviceIdentValue<string>("R", "1.2"));
            // The vendor is given only as regular expressions, so the ident is expected to give no
            // value for it.
            var ident = Ident(new DeviceIdentValue<ushort?>("Vendor", new FdtList<string> { "^1$", "^2$" }), modbus);

            Assert.Equal(new[] { "^1$", "^2$" }, ident.ManufacturerId.RegularExpressions);
            Assert.Null(ident.ManufacturerId.Value);
            Assert.Equal(new[] { "^Ac" }, ident.ProtocolSpecificProperties.Single(p => p.Name == "Modbus Vendor Name").RegularExpressions);
            // A value given plainly keeps RegularExpressions null.
            Assert.Null(ident.DeviceTypeId.RegularExpressions);
        }

        [Fact]
        public void DeviceScanInfo_GivesItsScanValues_AndTravelsInAConnectResponse()
        {
            // Built from raw numbers. Major 2 and minor 15 are expected to read as the revision
            // "2.15".
            var scan = new EtherNetIPScanInfo(1, 12, 55, "Adapter", 2, 15)
            {
                SerialNumber = 1234,
                Status = DeviceScanInfo.CipDeviceStatus.Owned | DeviceScanInfo.CipDeviceStatus.Configured,
                ModbusScanInfo = new ModbusDeviceScanInfo("Acme", "A-1", "1.2") { ModelName = "X200" }
            };

            Assert.Equal(("Vendor ID", "1"), (scan.ManufacturerId.Name, scan.ManufacturerId.Value));
            Assert.Equal("12", scan.DeviceTypeId.Value);
            Assert.Equal("2.15", scan.SoftwareRevision.Value);
            Assert.Equal("2.15", scan.HardwareRevision.Value);
            Assert.Equal("CIP Identity Object", scan.ProtocolIdentificationProfile.Value);
            Assert.Equal(("Serial Number", "1234"), (scan.SerialNumberValue.Name, scan.SerialNumberValue.Value));
            // No tag was set, and the test expects null rather than an empty value.
            Assert.Null(scan.Tag);
            // Unlike the ident info, the scan values list every Modbus field, with empty text for
            // the unset ones, for nine entries in all.
            Assert.Equal(new[] { "Product Code=55", "Product Name=Adapter", "Modbus Vendor Name=Acme",
                "Modbus Product Code=A-1", "Modbus Major Minor Revision=1.2", "Modbus Vendor Url=",
                "Modbus Product Name=", "Modbus Model Name=X200", "Modbus User Application Name=" },
                scan.ProtocolSpecificValues.Select(p => p.Name + "=" + p.Value));

            var reference = Guid.NewGuid();
            var response = new CipConnectResponse(reference, new CipDevice(scan, new TargetAddress(new DeviceNetNodeAddress(5), new byte[] { 1, 5 })));
            response.Verify();
            // EtherNetIPScanInfo is a caller type the library cannot name. DataContractSerializer
            // must be given it as a known type to write and read it in place of its base.
            var read = Xml.RoundTrip(response, typeof(EtherNetIPScanInfo));

            Assert.Equal(reference, read.CommunicationReference);
            // IsType checks that the exact derived type came back, not just the base.
            var device = Assert.IsType<EtherNetIPScanInfo>(read.Device.DeviceIdentity);
            Assert.Equal("2.15", device.Revision);
            // The test expects the Owned and Configured flags combined above to read back as
            // 0x0005.
            Assert.Equal((DeviceScanInfo.CipDeviceStatus)0x0005, device.Status);
            Assert.Equal("X200", device.ModbusScanInfo.ModelName);
            Assert.Equal("5", read.Device.DeviceAddress.NodeAddress.DeviceAddress);
            Assert.Equal(new byte[] { 1, 5 }, read.Device.DeviceAddress.ConnectionPath);
        }
    }
}
