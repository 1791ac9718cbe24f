using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// CIP DeviceNet specific node address
    /// </summary>
    [DataContract]
    public class DeviceNetNodeAddress : CipNodeAddress
    {
        #region Properties

        /// <summary>
        /// A single byte, so 0 to 255 can be stored; no range check is made against the valid
        /// DeviceNet MAC-ID range.
        /// </summary>
        private byte _macId;

        /// <summary>
        /// Gets or sets the MAC-ID of the device at the network address
        /// <seealso cref="ODVA_DeviceNet_Spec_2_0"/>
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte MacId
        {
            get { return _macId; }
            set { _macId = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="macId">Mac-ID value</param>
        public DeviceNetNodeAddress(byte macId)
            : base()
        {
            MacId = macId;
        }

        #endregion

        /// <summary>
        /// Transforms the MAC-ID to the device address.
        /// </summary>
        /// <returns>MAC-ID as decimal string.</returns>
        protected override string TransformDeviceAddress()
        {
            // Decimal text without padding, e.g. MAC-ID 5 gives "5" and not "05".
            return this.MacId.ToString();
        }

        #region IFdtDataType Members

        /// <summary>
        /// Verifies the current data type
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }

        #endregion
    }
}
