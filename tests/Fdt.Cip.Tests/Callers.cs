using System;
using System.IO;
using System.Runtime.Serialization;
using Fdt.Cip;
using Fdt.Communication.Cip;
using Fdt.Dtm.Cip;
using Fdt.Dtm.Network.Cip;

namespace Fdt.Cip.Tests
{
    /// <summary>Writes a value with DataContractSerializer and reads it back, as a frame application stores it.</summary>
    internal static class Xml
    {
        public static T RoundTrip<T>(T value, params Type[] knownTypes)
        {
            var serializer = new DataContractSerializer(value.GetType(), knownTypes);
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }
    }

    // The bus types below are the library's callers': each derives from one of its abstract bases.

    [DataContract]
    public class EtherNetIPScanInfo : DeviceScanInfo
    {
        public EtherNetIPScanInfo(ushort vendorID, ushort deviceType, ushort productCode, string productName, byte major, byte minor)
            : base(vendorID, deviceType, productCode, productName, major, minor)
        {
        }
    }

    [DataContract]
    public class EtherNetIPNetworkData : CipNetworkData
    {
        public EtherNetIPNetworkData(CipNode node) : base(node)
        {
        }
    }

    [DataContract]
    public class ForwardOpenRequest : CipConnectRequest
    {
        public ForwardOpenRequest(Guid dtmSystemTag, TargetAddress connectionPath) : base(dtmSystemTag, connectionPath)
        {
        }
    }
}
