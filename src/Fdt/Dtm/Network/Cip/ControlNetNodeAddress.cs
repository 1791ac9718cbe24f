/*
 * ControlNet form of a CIP node address: one byte MAC ID, rendered as its decimal text for the
 * generic device address.
 */
using System . Runtime . Serialization ;

namespace Fdt.Dtm.Network.Cip
{
    [ DataContractAttribute ]
    public class ControlNetNodeAddress : CipNodeAddress
    {
        [ DataMemberAttribute ( IsRequired = true ) ]
        public byte MacId { get; set; }

        public ControlNetNodeAddress ( byte macId )
        {
            MacId = macId;
        }

        /// <summary>
        /// Converts the MAC ID to decimal text; for example MacId 12 gives "12".
        /// </summary>
        protected override string TransformDeviceAddress ( )
        {
            return MacId . ToString ( );
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
