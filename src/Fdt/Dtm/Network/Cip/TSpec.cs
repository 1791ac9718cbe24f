using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary> TSpec Data Contract
    /// - In case of CIP DTM this should be connection based
    /// </summary>
    ///<category>Others</category>
    ///<remarks>CIP</remarks>
    ///<remarks>CiA 311-1</remarks>
    /// <remarks>GeneralDatatype</remarks>
    [DataContract]
    public class TSpec : Fdt.FdtDatatype<TSpec>
    {
        /// <summary>TrafficSpecDirection</summary>
        [DataContract]
        [Flags]
        public enum TrafficSpecDirection
        {
            /// <summary>TX identifies the direction A -> B (A being the owner of the capacity information)</summary>
            [EnumMember] TX = 0x01,
            /// <summary>RX identifies the direction A <- B (A being the owner of the capacity information)</summary>
            [EnumMember] RX = 0x02
        }

        /// <summary>Gets or sets the connection id which is the unique ID from a provider point of view</summary>
        /// <remarks>A connection can be uniquely identified by the ConnectionID. The connection id is only unique within the scope of the device that originated it</remarks>
        [DataMember(IsRequired = true)]
        public uint ConnectionId { get; set; }

        /// <summary>Gets or sets the <see cref="TrafficSpecDirection"/>id which identifies the direction A -> B (A being the owner of the capacity information)</summary>
        /// <remarks>Which identifies the connection menas if it is a input (RX) or output connection (TX)</remarks>
        [DataMember(IsRequired = false)]
        public TrafficSpecDirection TxRx { get; set; }

        /// <summary>Gets or sets the connection size of this type connection .</summary>
        /// <remarks>Connection size explicit has 2 bytes, forward open has 4 bytes)</remarks>
        [DataMember(IsRequired = false)]
        public ushort? ConnSize { get; set; }

        /// <summary>Gets or sets the packets per second for the requested traffic spec on the tx or rx channel</summary>
        [DataMember(IsRequired = false)]
        public ushort? PacketsPerSecond { get; set; }

        /// <summary>Creates an instance of TSpec</summary>
        /// <param name="connectionId">Sets the <see cref="ConnectionId"/> property.</param>
        public TSpec(uint connectionId)
        {
            // TxRx keeps its default of 0, which is neither TX nor RX. Because the enum is a flags
            // type, TX | RX = 3 marks both directions. ConnSize and PacketsPerSecond stay null.
            this.ConnectionId = connectionId;
        }     


        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // ConnectionId is the only required member. Direction, size and packet rate are
            // optional.
            base.Verify(); // ensures existence of all required properties 
        }

    }

    /// <summary> 
    /// CommunicationsCapacity Data Contract
    /// This value informs the network sniffer about the connections using the value of the MessageConnectionPointInstance-Attribute ...
    /// </summary>
    ///<category>Others</category>
    ///<remarks>CIP</remarks>
    ///<remarks>CiA 311-1</remarks>
    /// <remarks>GeneralDatatype</remarks>
    [DataContract]
    public class CommunicationsCapacity : Fdt.FdtDatatype<CommunicationsCapacity>
    {
        /// <summary>Gets or sets the max number of cip connections (Integer) -&gt; Device   - Available to CIP devices</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxCipConnections { get; set; }

        /// <summary>Gets or sets the max number of IO connections (Integer) -&gt; Ethernet - Available for CIP I/O connections (exclusive or shared). This attribute estimates how many I/O connections this device will be able support given the currently configured list of active TCP/IP interface objects. The user can use this information, for example, to decide whether a PLC has enough TCP/IP network interface objects to support additional I/O connections. If a PLC does not have enough network interface objects, it cannot initiate additional I/O connections to the device and still support the TCP/IP interface attributes for all supported TCP/IP network interfaces. This attribute is a function of the limit of I/O connections and the limit of the number of connections possible for each TCP/IP network interface. A system integrator may want to know how many I/O connections could be supported on a device, even though only a subset of TCP/IP network interface objects are currently configured on the device</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxIOConnections { get; set; }

        /// <summary>Gets or sets the max number of msg connections (Integer) -&gt; Device   - Available to CIP explicit messages with a category 3 transport class connection. Indicates the maximum explicit messaging connections</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxMsgConnections { get; set; }

        /// <summary>Gets or sets the max number of IO Producer sessions (Integer) -&gt; Device   - Available to CIP I/O producer sessions. Indicates the maximum number of connections, whether inbound or outbound, to which the device</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxIOProducer { get; set; }

        /// <summary>Gets or sets the max number of IO Consumer sessions (Integer) -&gt; Device   - Available to CIP I/O consumer sessions. Indicates the maximum number of connections, whether inbound or outbound, to which the device</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxIOConsumer { get; set; }

        /// <summary>Gets or sets the max number of IO Produce/Consume sessions (Integer) -&gt; Device   - Available to CIP I/O produce consume sessions. Indicates the maximum number of connections, whether inbound or outbound, to which the device</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxIOProduceConsume { get; set; }

        /// <summary>Gets or sets the max number of IO Multicast Producer sessions (Integer) -&gt; Device   - Available to CIP I/O multicast producer sessions. Indicates the maximum number of connections, whether inbound or outbound, to which the device</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxIOMcastProducers { get; set; }

        /// <summary>Gets or sets the max number of IO Multicast Consumer sessions (Integer) -&gt; Device   - Available to CIP I/O multicast consumer sessions. Indicates the maximum number of connections, whether inbound or outbound, to which the device</summary>
        [DataMember(IsRequired = false)]
        public ushort? MaxIOMcastConsumers { get; set; }

        /// <summary> Gets or sets Not used, for historical compatibility only</summary> 
        [DataMember(IsRequired = false)]
        public ushort? MaxConsumersPerMcasr { get; set; }

        /// <summary> Gets or sets Morge detailed information about the connections present in this device</summary> 
        [DataMember(IsRequired = false)]
        public FdtList<TSpec> TrafficSpec { get; set; }

        /// <summary> Gets or sets What is the bonus we have on one Ethernet packet to knwo the real traffic generated (HDR+CRC+...)</summary>
        /// <remarks>Optional: This information is only available if the device has an EthernetLinkObject. This value shows the connection overhead for the calculation of the necessary bandwidth. ...%</remarks>
        [DataMember(IsRequired = false)]
        public float? ConnOverhead { get; set; }

        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // Every member of this type is optional and nullable, so an instance built with the
            // parameterless constructor has no member set at all.
            base.Verify(); // ensures existence of all required properties 
        }

        /// <summary>Creates an instance of CommunicationsCapacity</summary>
        public CommunicationsCapacity()
        {
        }
    }
}
