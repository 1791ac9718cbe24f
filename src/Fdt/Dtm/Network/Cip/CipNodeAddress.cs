/*
 * Abstract base for CIP network node addresses. The KnownType attributes let the data contract
 * serializer handle the four listed subclasses wherever a CipNodeAddress is declared.
 */
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    [DataContract]
    [KnownType(typeof(EtherNetIPNodeAddress))]
    [KnownType(typeof(DeviceNetNodeAddress))]
    [KnownType(typeof(CompoNetNodeAddress))]
    [KnownType(typeof(ControlNetNodeAddress))]
    public abstract class CipNodeAddress : ProtocolDeviceAddress
    {
        protected CipNodeAddress()
            : base()
        {
        }
    }
}
