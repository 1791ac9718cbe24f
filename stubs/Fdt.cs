// Stand-in for the outside Fdt base library: the base of every Fdt data contract and its list.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Fdt
{
    [DataContract]
    public abstract class FdtDatatype<T>
    {
        /// <summary>
        /// Ensures existence of all required properties: throws when a property marked
        /// [DataMember(IsRequired = true)], public or private, is null.
        /// </summary>
        public virtual void Verify()
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    DataMemberAttribute member = property.GetCustomAttribute<DataMemberAttribute>();
                    if (member != null && member.IsRequired && property.GetValue(this) == null)
                        throw new InvalidOperationException(GetType().Name + "." + property.Name + " is required but null.");
                }
            }
        }
    }

    [CollectionDataContract]
    public class FdtList<T> : List<T>
    {
    }
}
