/*
 * A CompoNet node address given by a one-byte MAC ID, which it turns into text for the base
 * address type.
 */
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    [DataContract]
    public class CompoNetNodeAddress : CipNodeAddress
    {
        private byte macId;        

        [DataMember(IsRequired = true)]
        public byte MacId
        {
            get { return macId; }
            set { macId = value; }
        }

        public CompoNetNodeAddress(byte macId)
            : base()
        {
            this.MacId = macId;
        }

        /// <summary>
        /// Returns the MAC ID as plain decimal text with no padding; for example, MacId 5 gives "5"
        /// and MacId 63 gives "63".
        /// </summary>
        protected override string TransformDeviceAddress()
        {
            return MacId.ToString();
        }

        public override void Verify()
        {
            base.Verify();
        }
    }
}
