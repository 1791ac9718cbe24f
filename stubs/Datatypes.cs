// Stand-in for the outside Fdt base library: the general data types the CIP data types refer to.
using System.Runtime.Serialization;

namespace Fdt.Datatypes
{
    [DataContract]
    public class EnumInfo : FdtDatatype<EnumInfo> { }

    [DataContract]
    public enum IECDatatype
    {
        [EnumMember] BOOL,
        [EnumMember] SINT,
        [EnumMember] INT,
        [EnumMember] DINT,
        [EnumMember] LINT,
        [EnumMember] USINT,
        [EnumMember] UINT,
        [EnumMember] UDINT,
        [EnumMember] ULINT,
        [EnumMember] REAL,
        [EnumMember] LREAL,
        [EnumMember] TIME,
        [EnumMember] DATE,
        [EnumMember] TIME_OF_DAY,
        [EnumMember] DATE_AND_TIME,
        [EnumMember] STRING,
        [EnumMember] WSTRING,
        [EnumMember] BYTE,
        [EnumMember] WORD,
        [EnumMember] DWORD,
        [EnumMember] LWORD
    }
}
