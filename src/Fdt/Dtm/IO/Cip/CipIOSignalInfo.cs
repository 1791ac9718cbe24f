/*
 * Describes an I/O signal by its CIP data type, held in the required member CipType. The
 * GetIECDatatype override translates that type into an IEC datatype for the base
 * ProtocolIOSignalInfo. Verify adds no checks of its own.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using Fdt.Datatypes.Cip;

using IEC = Fdt.Datatypes;

namespace Fdt.Dtm.IO.Cip
{
    [DataContract]
    public class CipIOSignalInfo : ProtocolIOSignalInfo
    {
        private CipDatatype cipDataType;

        [DataMember(IsRequired = true)]
        public CipDatatype CipType
        {
            get { return cipDataType; }
            set { cipDataType = value; }
        }

        public CipIOSignalInfo(CipDatatype cipType)
        {
            this.CipType = cipType;
        }

        /// <summary>
        /// Most CIP types map to the IEC type of the same name. The exceptions are STIME, which
        /// maps to TIME; STRING2, which maps to WSTRING; and EPATH, which maps to BYTE. FTIME,
        /// LTIME, ITIME, STRINGN, SHORT_STRING, ENGUNIT, STRINGI and any unlisted value all map to
        /// REAL.
        /// </summary>
        protected override IEC.IECDatatype GetIECDatatype()
        {
            switch(CipType)
            {
                case CipDatatype.BOOL: return IEC.IECDatatype.BOOL;
                case CipDatatype.SINT: return IEC.IECDatatype.SINT;
                case CipDatatype.INT: return IEC.IECDatatype.INT;
                case CipDatatype.DINT: return IEC.IECDatatype.DINT;
                case CipDatatype.LINT: return IEC.IECDatatype.LINT;
                case CipDatatype.USINT: return IEC.IECDatatype.USINT;
                // UINT is returned as the IEC UINT.
                case CipDatatype.UINT: return IEC.IECDatatype.UINT;
                case CipDatatype.UDINT: return IEC.IECDatatype.UDINT;
                case CipDatatype.ULINT: return IEC.IECDatatype.ULINT;
                case CipDatatype.REAL: return IEC.IECDatatype.REAL;
                case CipDatatype.LREAL: return IEC.IECDatatype.LREAL;
                // STIME and TIME (handled further down) both yield IEC TIME, so two CIP types
                // share one IEC result.
                case CipDatatype.STIME: return IEC.IECDatatype.TIME;
                case CipDatatype.DATE: return IEC.IECDatatype.DATE;
                case CipDatatype.TIME_OF_DAY: return IEC.IECDatatype.TIME_OF_DAY;
                case CipDatatype.DATE_AND_TIME: return IEC.IECDatatype.DATE_AND_TIME;
                case CipDatatype.STRING: return IEC.IECDatatype.STRING;
                case CipDatatype.BYTE: return IEC.IECDatatype.BYTE;
                case CipDatatype.WORD: return IEC.IECDatatype.WORD;
                case CipDatatype.DWORD: return IEC.IECDatatype.DWORD;
                case CipDatatype.LWORD: return IEC.IECDatatype.LWORD;
                case CipDatatype.STRING2: return IEC.IECDatatype.WSTRING;
                // This case and the other explicit cases that return REAL give the same result as
                // the default branch. Removing any of them would not change what the method
                // returns.
                case CipDatatype.FTIME: return IEC.IECDatatype.REAL;
                case CipDatatype.LTIME: return IEC.IECDatatype.REAL;
                case CipDatatype.ITIME: return IEC.IECDatatype.REAL;
                case CipDatatype.STRINGN: return IEC.IECDatatype.REAL;
                case CipDatatype.SHORT_STRING: return IEC.IECDatatype.REAL;
                case CipDatatype.TIME: return IEC.IECDatatype.TIME;
                case CipDatatype.EPATH: return IEC.IECDatatype.BYTE;
                case CipDatatype.ENGUNIT: return IEC.IECDatatype.REAL;
                case CipDatatype.STRINGI: return IEC.IECDatatype.REAL;
                // Catches any CipDatatype value not listed above, including numbers cast to the
                // enum outside its named members. It returns REAL instead of throwing.
                default: return IEC.IECDatatype.REAL;
            }
        }

        public override void Verify()
        {
            base.Verify();
        }
    }
}
