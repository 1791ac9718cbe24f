using Fdt.Cip;
using System;
using System.Runtime.Serialization;

namespace Fdt.Cip
{
    /// <summary>Data class using one of the address specifications of one CIP object: Object ID, Symbolic address or EPath</summary>
    [DataContract]
    public class ObjectAddress : Fdt.FdtDatatype<ObjectAddress>
    {
        /// <summary>Gets or sets the unique object id of an object.</summary>
        [DataMember(IsRequired = false)]
        public ObjectId OId { get; set; }

        /// <summary>Gets or sets the symbol name of an object.</summary>
        [DataMember(IsRequired = false)]
        public string SymbolicAddress { get; set; }

        /// <summary>Gets or sets the byte array of an object which is the CIP EPath.</summary>
        /// <remarks>The EPath is a byte array containing the logical 8-bit path segments as defined in CIP.</remarks>
        [DataMember(IsRequired = false)]
        public byte[] EPath { get; set; }

        /// <summary>Creates an instance using the object ID data type.</summary>
        /// <param name="oId">Identification of an object.</param>
        public ObjectAddress(ObjectId oId)
        {
            // Each constructor fills exactly one of the three address forms and leaves the other
            // two null. The setters are public, so nothing here stops more than one form from
            // being set later.
            OId = oId;
        }

        /// <summary>Creates an instance using the symbol address data type.</summary>
        /// <param name="symbolicAddress">Name of an object.</param>
        public ObjectAddress(string symbolicAddress)
        {
            // Only the symbolic form is set. OId and EPath stay null.
            SymbolicAddress = symbolicAddress;
        }

        /// <summary>Creates an instance using the EPath data type.</summary>
        /// <param name="ePath">Logical 8-bit path as defined in general CIP standard.</param>
        public ObjectAddress(byte[] ePath)
        {
            // The array reference is kept as given and is not copied or checked for segment
            // structure. OId and SymbolicAddress stay null.
            EPath = ePath;
        }

        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // All three address members are optional in the contract, so a required-member check
            // does not by itself demand that any address form is present.
            base.Verify(); // ensures existence of all required properties 
        }
    }
}
