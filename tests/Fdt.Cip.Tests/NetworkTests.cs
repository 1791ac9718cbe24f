/*
 * Checks the network description of a CIP node: the address types, network data holding a
 * configured node, buffer formats built from assembly members, and safety settings. Each of these
 * must survive an XML round trip, and Verify must fail with the member's name when a required
 * member is null. The helpers Params, Plain and Node build a minimal connection and node that each
 * test then extends.
 */
using System;
using System.Linq;
using Fdt.Datatypes.Cip;
using Fdt.Dtm.Network.Cip;
using Xunit;

namespace Fdt.Cip.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// The connection type combines Multicast and Point2Point, with 32 and an RPI of 10000. The
        /// format can be null so that a test can check that Format is required.
        /// </summary>
        static ConnectionParams Params(BufferFormat format)
        {
            return new ConnectionParams(true, false, ConnectionParams.RealTimeTransferFormat.RunIdleHeader,
                ConnectionParams.ConnectionType.Multicast | ConnectionParams.ConnectionType.Point2Point,
                ConnectionParams.ConnectionPriority.Scheduled, 32, 10000) { Format = format };
        }

        static Connection Plain(string id)
        {
            // The parameter reference carries bit offset 3, which is checked after the round trip.
            var parameters = Params(new BufferFormat(new ParameterReference("Param" + id, 3)));
            // One ConnectionParams object serves both directions, so replacing one direction later
            // needs a new object.
            return new Connection(id, new TriggerAndTransportMask(), parameters, parameters, "Exclusive Owner", new byte[] { 0x20, 0x04 });
        }

        static CipNode Node(Connection connection)
        {
            // The same connection is both supported and active.
            return new CipNode(new EtherNetIPNodeAddress("192.0.2.10"),
                new SupportedConnectionSet(new FdtList<Connection> { connection }), new FdtList<Connection> { connection });
        }

        [Fact]
        public void NodeAddresses_GiveTheirAddressText_AndSurviveARoundTripAsCipNodeAddress()
        {
            // Four bus kinds, held as the CipNodeAddress base.
            var addresses = new CipNodeAddress[] { new EtherNetIPNodeAddress("192.0.2.10"), new DeviceNetNodeAddress(63),
                new CompoNetNodeAddress(5), new ControlNetNodeAddress(99) };

            foreach (var address in addresses)
            {
                // Each address is wrapped in a TargetAddress so that it serializes as a base-typed
                // member. IsType then checks that the exact subclass was restored.
                var read = Xml.RoundTrip(new TargetAddress(address)).NodeAddress;
                Assert.IsType(address.GetType(), read);
                Assert.Equal(address.DeviceAddress, read.DeviceAddress);
            }
            // Numeric addresses are expected as decimal text.
            Assert.Equal(new[] { "192.0.2.10", "63", "5", "99" }, addresses.Select(a => a.DeviceAddress));
        }

        [Fact]
        public void NetworkData_WithAConfiguredNode_VerifiesAndSurvivesARoundTrip()
        {
            var connection = Plain("1");
            connection.TriggerAndTransportMask = new TriggerAndTransportMask(TriggerAndTransportMask.TransportClass.Class1,
                ProductionTrigger.Cyclic | ProductionTrigger.ChangeOfState, TriggerAndTransportMask.ApplicationType.inputOnly, true);
            // Only the proxy configuration is set. TargetConfig stays null and is expected null
            // after the round trip.
            connection.ProxyConfig = new Config(new byte[] { 1, 2, 3 }, 3);
            connection.IsDefaultConnection = true;
            var node = Node(connection);
            // One traffic spec with both directions and 100 packets per second.
            node.Capacity = new CommunicationsCapacity { MaxCipConnections = 8,
                TrafficSpec = new FdtList<TSpec> { new TSpec(7) { TxRx = TSpec.TrafficSpecDirection.TX | TSpec.TrafficSpecDirection.RX, PacketsPerSecond = 100 } } };
            var network = new EtherNetIPNetworkData(node);
            // Verify is run at the network, node and connection levels. Each one throws if a
            // required member of its own is null.
            network.Verify();
            node.Verify();
            connection.Verify();

            // The copy is typed as the base CipNetworkData, but the serializer writes the runtime
            // EtherNetIPNetworkData.
            var read = Xml.RoundTrip<CipNetworkData>(network);

            Assert.True(read.IsWritable);
            var readNode = Assert.Single(read.Nodes);
            Assert.Equal("192.0.2.10", readNode.NodeId.DeviceAddress);
            Assert.Equal((ushort?)100, readNode.Capacity.TrafficSpec.Single().PacketsPerSecond);
            // The test expects TX and RX combined to read back as 3.
            Assert.Equal((TSpec.TrafficSpecDirection)3, readNode.Capacity.TrafficSpec.Single().TxRx);
            var active = Assert.Single(readNode.ActiveConnections);
            // The test expects Cyclic and ChangeOfState combined to read back as 3.
            Assert.Equal((ProductionTrigger)3, active.TriggerAndTransportMask.SupportedProductionTrigger);
            Assert.True(active.TriggerAndTransportMask.IsServer);
            // The test expects Multicast and Point2Point combined to read back as 6.
            Assert.Equal((ConnectionParams.ConnectionType)6, active.O2TConnectionParameters.SupportedConnectionTypes);
            // The T2O RPI of 10000 comes from the shared parameters object.
            Assert.Equal(10000u, active.T2OConnectionParameters.Rpi);
            Assert.Equal(("Param1", 3u), (active.O2TConnectionParameters.Format.ParamRef.IdRef, active.O2TConnectionParameters.Format.ParamRef.BitOffset.Value));
            Assert.Equal(new byte[] { 1, 2, 3 }, active.ProxyConfig.Format);
            Assert.Null(active.TargetConfig);
            Assert.True(active.IsDefaultConnection);
            Assert.Equal("1", readNode.SupportedConnections.Connections.Single().ConnectionId);
        }

        [Fact]
        public void BufferFormat_BuiltFromAssemblyMembers_KeepsBothMembersThroughARoundTrip()
        {
            // Two members: an INT of 2 bytes with scaling, and a BYTE of 1 byte. The scaling's
            // fifth argument, 3, is checked below as Precision.
            var members = new AssemblyMemberDefinitions { AssemblyMembers = new FdtList<AssemblyMemberDefinition> {
                new AssemblyMemberDefinition("1", "Temperature", new CipDatatypeInfo(CipDatatype.INT, 2)) { Scaling = new ScalingData(0, 10, 2, 1, 3) },
                new AssemblyMemberDefinition("2", "Status", new CipDatatypeInfo(CipDatatype.BYTE, 1)) } };
            var connection = Plain("1");
            // Only T2O gets a new params object with the member-based format. O2T keeps its
            // parameter reference.
            connection.T2OConnectionParameters = Params(new BufferFormat(members));
            connection.T2OConnectionParameters.Verify();

            var read = Xml.RoundTrip(connection).T2OConnectionParameters.Format;

            // A format built from assembly members leaves ParamRef null.
            Assert.Null(read.ParamRef);
            // The members keep their order, tags and data type names.
            Assert.Equal(new[] { "Temperature:INT", "Status:BYTE" }, read.AssemRef.AssemblyMembers.Select(m => m.Tag + ":" + m.DataType.Datatype));
            Assert.Equal((ushort?)3, read.AssemRef.AssemblyMembers[0].Scaling.Precision);
            Assert.Equal(new[] { "1", "2" }, read.AssemRef.AssemblyMembers.Select(m => m.AssemblyMemberId));
        }

        [Fact]
        public void ConnectionSet_WithoutSafetyFormats_SurvivesARoundTrip_AndOneWithThemKeepsThem()
        {
            // With no safety formats set, SupportedSafetyFormats stays null through the round
            // trip.
            Assert.Null(Xml.RoundTrip(Node(Plain("1"))).SupportedConnections.SupportedSafetyFormats);

            var node = Node(Plain("1"));
            node.SupportedConnections.SupportedSafetyFormats = SupportedConnectionSet.SafetyFormat.BaseAndExtended;
            Assert.Equal(SupportedConnectionSet.SafetyFormat.BaseAndExtended, Xml.RoundTrip(node).SupportedConnections.SupportedSafetyFormats);
        }

        [Fact]
        public void SafetyDescription_SurvivesARoundTrip()
        {
            var connection = Plain("2");
            connection.SafetyParameters = new SafetyConnectionParams(1, 15) { MaxFaultNumber = 3 };
            var node = Node(Plain("1"));
            // The middle capacity is null and is expected to stay null.
            node.SupportedConnections.SafetyCapacity = new SafetyConnectionCapacity(4, null, 2);
            node.SupportedConnections.SafetyInputConnections = new FdtList<Connection> { connection };
            // Holds 2, the same number as the safety input connection's id.
            node.SupportedConnections.SafetyDefaultConnections = new uint[] { 2 };
            // The status combines Owned and Configured and is checked as 0x0005. The six bytes are
            // read back as UnId and the last array as ConfigurationData.
            node.SafetyParameters = new SafetyNodeParams(new SafetyDeviceIdentity(1, 35, 7, 2, 1,
                SafetyDeviceIdentity.DeviceStatus.Owned | SafetyDeviceIdentity.DeviceStatus.Configured, 1234, "Safety Adapter"),
                new byte[] { 1, 2, 3, 4, 5, 6 }, new byte[] { 9, 8 }, new byte[] { 7 });
            // Only the safety parameters are verified here.
            node.SafetyParameters.Verify();

            var read = Xml.RoundTrip(node);

            Assert.Equal((SafetyDeviceIdentity.DeviceStatus)0x0005, read.SafetyParameters.Identity.Status);
            Assert.Equal(("Safety Adapter", 1234u), (read.SafetyParameters.Identity.ProductName, read.SafetyParameters.Identity.SerialNumber));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, read.SafetyParameters.UnId);
            Assert.Equal(new byte[] { 7 }, read.SafetyParameters.ConfigurationData);
            Assert.Equal(((byte?)4, (byte?)null, (byte?)2), (read.SupportedConnections.SafetyCapacity.MaxSafetyConnections,
                read.SupportedConnections.SafetyCapacity.MaxSafetyInputCnxns, read.SupportedConnections.SafetyCapacity.MaxSafetyOutputCnxns));
            var safety = read.SupportedConnections.SafetyInputConnections.Single().SafetyParameters;
            // The two constructor values read back as Async and MaxConsumerNumber, and the
            // initializer's 3 as MaxFaultNumber.
            Assert.Equal(((byte?)1, (byte?)15, (ushort?)3), (safety.Async, safety.MaxConsumerNumber, safety.MaxFaultNumber));
            Assert.Equal(new uint[] { 2 }, read.SupportedConnections.SafetyDefaultConnections);
        }

        [Fact]
        public void Verify_FailsOnAMissingRequiredMember()
        {
            var node = Node(Plain("1"));
            // Clearing a required member makes the node's Verify throw with the member's name in
            // the message.
            node.ActiveConnections = null;
            Assert.Contains("ActiveConnections", Assert.Throws<InvalidOperationException>(node.Verify).Message);

            var parameters = Params(null);
            // Params(null) leaves Format unset, so Verify names Format.
            Assert.Contains("Format", Assert.Throws<InvalidOperationException>(parameters.Verify).Message);

            // A null member id makes Verify name AssemblyMemberId.
            var member = new AssemblyMemberDefinition(null, "Tag", new CipDatatypeInfo(CipDatatype.INT, 2));
            Assert.Contains("AssemblyMemberId", Assert.Throws<InvalidOperationException>(member.Verify).Message);
        }
    }
}
