/*
 * Builds one EtherNet/IP node whose single connection is both supported and active, checks it with
 * Verify, writes it as XML with DataContractSerializer and reads it back, then prints the copy's
 * address. It then builds a device's ident info from numeric, text and regular-expression values
 * plus Modbus entries. Each value the info gives as named text is printed through the local Print
 * function.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Cip;
using Fdt.Dtm.Network.Cip;

// An EtherNet/IP node with one connection, verified, written as XML and read back.
var parameters = new ConnectionParams(true, false, ConnectionParams.RealTimeTransferFormat.RunIdleHeader,
    ConnectionParams.ConnectionType.Point2Point, ConnectionParams.ConnectionPriority.Scheduled, 8, 10000);
// Format is required: NetworkTests shows that a ConnectionParams without one fails its own Verify.
parameters.Format = new BufferFormat(new ParameterReference("Param1"));
// The same ConnectionParams object is passed for both directions, so the format set above serves
// both.
var connection = new Connection("1", new TriggerAndTransportMask(), parameters, parameters,
    "Exclusive Owner", new byte[] { 0x20, 0x04, 0x24, 0x01 });
// The one connection object sits in both the supported set and the active list.
var node = new CipNode(new EtherNetIPNodeAddress("192.0.2.10"),
    new SupportedConnectionSet(new FdtList<Connection> { connection }), new FdtList<Connection> { connection });
node.Verify();

var serializer = new DataContractSerializer(typeof(CipNode));
var xml = new MemoryStream();
serializer.WriteObject(xml, node);
// WriteObject leaves the stream at its end, so without this rewind ReadObject would find no data
// to read.
xml.Position = 0;
var read = (CipNode)serializer.ReadObject(xml);
Console.WriteLine("Node address: " + read.NodeId.DeviceAddress + ", XML length: " + xml.Length);

// A device's ident values, as a frame application reads them to identify it.
var ident = new DeviceIdentInfo(new Guid("8e6f8f46-6e2b-4c2b-9a37-3c1d0c2f5a10"),
    new DeviceIdentValue<ushort?>("Vendor ID", 1), new DeviceIdentValue<ushort?>("Device Type", 12),
    new DeviceIdentValue<ushort?>("Product Code", 55), new DeviceIdentValue<string>("Product Name", "Example Adapter"),
    new DeviceIdentValue<string>("Revision", new FdtList<string> { "^2\\.[0-9]+$" }),
    new ModbusDeviceIdentInfo(new DeviceIdentValue<string>("Vendor", "Example Vendor"),
        new DeviceIdentValue<string>("Code", "EA-1"), new DeviceIdentValue<string>("Revision", "2.1")));
Console.WriteLine("Protocol ID: " + ident.ProtocolId);
foreach (var value in new[] { ident.ManufacturerId, ident.DeviceTypeId, ident.SoftwareRevision, ident.HardwareRevision, ident.ProtocolIdentificationProfile })
    Print(value);
// DeviceTests expects Product Code and Product Name here, followed only by the Modbus entries that
// were set.
foreach (var value in ident.ProtocolSpecificProperties)
    Print(value);

static void Print(DeviceIdentValue<string> value)
{
    // When regular expressions are set they are joined, so a list of "^1$" and "^2$" prints
    // "matches ^1$ or ^2$". Otherwise the value is printed.
    Console.WriteLine(value.Name + ": " + (value.RegularExpressions != null ? "matches " + string.Join(" or ", value.RegularExpressions) : value.Value));
}
