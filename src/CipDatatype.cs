/*
 * Byte-backed enum of data type codes whose named values run contiguously from 0xC1 (BOOL) to 0xDE
 * (STRINGI), one step per member; CipDatatypeInfo stores one of these as its Datatype.
 */
using System . Collections . Generic;
using System . Linq;
using System . Runtime . Serialization ;
using System . Text;

namespace Fdt . Datatypes . Cip
{
    /// <summary>
    /// With DataContract and EnumMember, the member names rather than the numbers go into
    /// serialized data, so renaming a member changes the serialized form even when the byte stays
    /// the same.
    /// </summary>
    [ DataContractAttribute ]
    public enum CipDatatype : byte
    {
        [ EnumMemberAttribute ]
        BOOL = 0xC1,
        [ EnumMemberAttribute ]
        SINT = 0xC2,
        [ EnumMemberAttribute ]
        INT = 0xC3,
        [ EnumMemberAttribute ]
        DINT = 0xC4,
        [ EnumMemberAttribute ]
        LINT = 0xC5,
        [ EnumMemberAttribute ]
        USINT = 0xC6,
        [ EnumMemberAttribute ]
        UINT = 0xC7,
        [ EnumMemberAttribute ]
        UDINT = 0xC8,
        [ EnumMemberAttribute ]
        ULINT = 0xC9,
        [ EnumMemberAttribute ]
        REAL = 0xCA,
        [ EnumMemberAttribute ]
        LREAL = 0xCB,
        [ EnumMemberAttribute ]
        STIME = 0xCC,
        [ EnumMemberAttribute ]
        DATE = 0xCD,
        [ EnumMemberAttribute ]
        TIME_OF_DAY = 0xCE,
        [ EnumMemberAttribute ]
        DATE_AND_TIME = 0xCF,
        [ EnumMemberAttribute ]
        STRING = 0xD0,
        [ EnumMemberAttribute ]
        BYTE = 0xD1,
        [ EnumMemberAttribute ]
        WORD = 0xD2,
        [ EnumMemberAttribute ]
        DWORD = 0xD3,
        [ EnumMemberAttribute ]
        LWORD = 0xD4,
        /// <summary>
        /// STRING2 (0xD5) sits between LWORD and FTIME by number, so members are ordered by code
        /// and not grouped by kind; keep that order when inserting to avoid gaps or clashes.
        /// </summary>
        [ EnumMemberAttribute ]
        STRING2 = 0xD5,
        [ EnumMemberAttribute ]
        FTIME = 0xD6,
        [ EnumMemberAttribute ]
        LTIME = 0xD7,
        [ EnumMemberAttribute ]
        ITIME = 0xD8,
        [ EnumMemberAttribute ]
        STRINGN = 0xD9,
        [ EnumMemberAttribute ]
        SHORT_STRING = 0xDA,
        [ EnumMemberAttribute ]
        TIME = 0xDB,
        [ EnumMemberAttribute ]
        EPATH = 0xDC,
        [ EnumMemberAttribute ]
        ENGUNIT = 0xDD,
        [ EnumMemberAttribute ]
        STRINGI = 0xDE,
    }
}
