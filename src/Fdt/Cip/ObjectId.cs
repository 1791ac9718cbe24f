/*
 * Identifies a CIP object by a 16-bit class number and a 16-bit instance number, which are both
 * required when serialized. It can also be narrowed to a single attribute, which is optional.
 */
using System.Runtime.Serialization;

namespace Fdt.Cip
{
    [DataContract]
    public class ObjectId : FdtDatatype<ObjectId>
    {

        private ushort cipClass;
        private ushort cipInstance;
        /// <summary>
        /// Nullable, so it stays null when the two-argument constructor is used. Because the member
        /// is not required, it may then be absent from serialized data.
        /// </summary>
        private byte? cipAttribute;


        [DataMember(IsRequired = true)]
        public ushort Class
        {
            get { return cipClass; }
            set { cipClass = value; }
        }

        [DataMember(IsRequired = true)]
        public ushort Instance
        {
            get { return cipInstance; }
            set { cipInstance = value; }
        }

        [DataMember(IsRequired = false)]
        public byte? Attribute
        {
            get { return cipAttribute; }
            set { cipAttribute = value; }
        }

        public ObjectId(ushort cipClass, ushort cipInstance)
        {
            this.Class = cipClass;
            this.Instance = cipInstance;
        }

        /// <summary>
        /// For example, ObjectId(1, 1, 7) sets Attribute to 7; the byte argument converts
        /// implicitly to byte?.
        /// </summary>
        public ObjectId(ushort cipClass, ushort cipInstance, byte cipAttribute)
        {
            this.Class = cipClass;
            this.Instance = cipInstance;
            this.Attribute = cipAttribute;
        }

        public override void Verify()
        {
            base.Verify();
        }
    }
}
