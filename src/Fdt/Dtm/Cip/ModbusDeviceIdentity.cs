/*
 * Holds a Modbus device identity as plain strings rather than matchable entries. Vendor name,
 * product code and major/minor revision are required data members set by the constructor. Vendor
 * URL, product name, model name and user application name are optional and stay null until
 * assigned. Verify adds nothing to the base check.
 */
using System.Runtime.Serialization;

namespace Fdt.Dtm.Cip
{
    [DataContract]
    public class ModbusDeviceIdentity : FdtDatatype<ModbusDeviceIdentity>
    {
        private string vendorName;
        private string productCode;
        private string majorMinorRevision;
        /// <summary>
        /// This and the three fields after it are optional data members. They are null after
        /// construction and may be missing from serialized data.
        /// </summary>
        private string vendorUrl;
        private string productName;
        private string modelName;
        private string userAppName;

        [DataMember(IsRequired = true)]
        public string VendorName
        {
            get { return vendorName; }
            set { vendorName = value; }
        }

        [DataMember(IsRequired = true)]
        public string ProductCode
        {
            get { return productCode; }
            set { productCode = value; }
        }

        [DataMember(IsRequired = true)]
        public string MajorMinorRevision
        {
            get { return majorMinorRevision; }
            set { majorMinorRevision = value; }
        }

        [DataMember(IsRequired = false)]
        public string VendorUrl
        {
            get { return vendorUrl; }
            set { vendorUrl = value; }
        }

        [DataMember(IsRequired = false)]
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        [DataMember(IsRequired = false)]
        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        [DataMember(IsRequired = false)]
        public string UserAppName
        {
            get { return userAppName; }
            set { userAppName = value; }
        }

        /// <summary>
        /// The argument majorMinorVersion is stored in MajorMinorRevision. All three strings are
        /// stored as given, with no trimming or validation, and null is accepted.
        /// </summary>
        public ModbusDeviceIdentity(string vendorName, string productCode, string majorMinorVersion)
        {
            this.VendorName = vendorName;
            this.ProductCode = productCode;
            this.MajorMinorRevision = majorMinorVersion;
        }      

        public override void Verify()
        {
            base.Verify();
        }
    }
}
