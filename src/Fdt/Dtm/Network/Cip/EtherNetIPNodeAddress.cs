/*
 * EtherNet/IP form of a CIP node address, holding the IP address as text and returning it
 * unchanged as the generic device address.
 */
using System . Runtime . Serialization ;

namespace Fdt.Dtm.Network.Cip
{
    [ DataContractAttribute ]
    public class EtherNetIPNodeAddress : CipNodeAddress
    {
        [ DataMemberAttribute ( IsRequired = true ) ]
        public string IPAddress { get; set; }

        public EtherNetIPNodeAddress ( string ipAddress )
        {
            IPAddress = ipAddress;
        }

        /// <summary>
        /// Returns the stored string exactly as given, without parsing or normalizing it.
        /// </summary>
        protected override string TransformDeviceAddress ( )
        {
            return IPAddress;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
