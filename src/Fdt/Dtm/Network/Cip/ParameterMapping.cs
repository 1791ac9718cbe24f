/*
 * Defines ParameterReference, which points to a parameter by its IdRef string and can add a bit
 * offset. It also defines AssemblyMember, an internal datatype with no fields of its own.
 */
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    [DataContract]
    public class ParameterReference : FdtDatatype<ParameterReference>
    {
        private string idRef;
        /// <summary>
        /// Optional and nullable. It stays null when only the one-argument constructor is used.
        /// </summary>
        private uint? bitOffset;

        [DataMember(IsRequired = true)]
        public string IdRef
        {
            get { return idRef; }
            set { idRef = value; }
        }

        [DataMember(IsRequired = false)]
        public uint? BitOffset
        {
            get { return bitOffset; }
            set { bitOffset = value; }
        }

        public ParameterReference(string idRef)
        {
            this.IdRef = idRef;
        }

        /// <summary>
        /// Chains to the one-argument constructor, so IdRef is set first; for example, ("p1", 3)
        /// gives IdRef "p1" and BitOffset 3.
        /// </summary>
        public ParameterReference(string idRef, uint bitOffset)
            : this(idRef)
        {
            this.BitOffset = bitOffset;
        }

        public override void Verify()
        {
            base.Verify();
        }
    }

    /// <summary>
    /// Declares no data members and only a parameterless constructor, so it serializes with no
    /// fields of its own.
    /// </summary>
    [DataContract]
    internal class AssemblyMember : FdtDatatype<AssemblyMember>
    {
        public AssemblyMember()
        {

        }
    }
}
