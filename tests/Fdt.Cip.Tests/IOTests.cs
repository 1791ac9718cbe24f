/*
 * Checks how CipIOSignalInfo maps each CIP data type to an IEC type, both directly and after an
 * XML round trip. It also checks that CipDatatypeInfo keeps its type, byte length and optional
 * enumerator when written and read, and that its type is written by name.
 */
using Fdt.Datatypes;
using Fdt.Datatypes.Cip;
using Fdt.Dtm.IO.Cip;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Xunit;

namespace Fdt.Cip.Tests
{
    public class IOTests
    {
        [Fact]
        public void CipIOSignalInfo_MapsEachCipTypeToItsIecType()
        {
            // Most types map to the IEC type of the same name. The exceptions are STIME to TIME,
            // STRING2 to WSTRING and EPATH to BYTE. FTIME, LTIME, ITIME, STRINGN, SHORT_STRING,
            // ENGUNIT, STRINGI and the cast value 0x01 are all expected to give REAL.
            var expected = new (CipDatatype, IECDatatype)[] {
                (CipDatatype.BOOL, IECDatatype.BOOL), (CipDatatype.SINT, IECDatatype.SINT), (CipDatatype.INT, IECDatatype.INT),
                (CipDatatype.DINT, IECDatatype.DINT), (CipDatatype.LINT, IECDatatype.LINT), (CipDatatype.USINT, IECDatatype.USINT),
                (CipDatatype.UINT, IECDatatype.UINT), (CipDatatype.UDINT, IECDatatype.UDINT), (CipDatatype.ULINT, IECDatatype.ULINT),
                (CipDatatype.REAL, IECDatatype.REAL), (CipDatatype.LREAL, IECDatatype.LREAL), (CipDatatype.STIME, IECDatatype.TIME),
                (CipDatatype.DATE, IECDatatype.DATE), (CipDatatype.TIME_OF_DAY, IECDatatype.TIME_OF_DAY),
                (CipDatatype.DATE_AND_TIME, IECDatatype.DATE_AND_TIME), (CipDatatype.STRING, IECDatatype.STRING),
                (CipDatatype.BYTE, IECDatatype.BYTE), (CipDatatype.WORD, IECDatatype.WORD), (CipDatatype.DWORD, IECDatatype.DWORD),
                (CipDatatype.LWORD, IECDatatype.LWORD), (CipDatatype.STRING2, IECDatatype.WSTRING), (CipDatatype.FTIME, IECDatatype.REAL),
                (CipDatatype.LTIME, IECDatatype.REAL), (CipDatatype.ITIME, IECDatatype.REAL), (CipDatatype.STRINGN, IECDatatype.REAL),
                (CipDatatype.SHORT_STRING, IECDatatype.REAL), (CipDatatype.TIME, IECDatatype.TIME), (CipDatatype.EPATH, IECDatatype.BYTE),
                (CipDatatype.ENGUNIT, IECDatatype.REAL), (CipDatatype.STRINGI, IECDatatype.REAL), ((CipDatatype)0x01, IECDatatype.REAL) };

            foreach (var (cip, iec) in expected)
                Assert.Equal(iec, new CipIOSignalInfo(cip).IECDatatype);
            // Checks that a signal read back from XML still maps STRING2 to WSTRING.
            Assert.Equal(IECDatatype.WSTRING, Xml.RoundTrip(new CipIOSignalInfo(CipDatatype.STRING2)).IECDatatype);
        }

        [Fact]
        public void CipDatatypeInfo_KeepsItsEnumInfoThroughARoundTrip()
        {
            var info = new CipDatatypeInfo(CipDatatype.USINT, 1, new EnumInfo());
            // Verify throws InvalidOperationException if a required member is null. Here all
            // members are set.
            info.Verify();

            var read = Xml.RoundTrip(info);

            // ByteLength is compared with 1u, a uint.
            Assert.Equal((CipDatatype.USINT, 1u), (read.Datatype, read.ByteLength));
            Assert.NotNull(read.Enumerator);
            // The constructor without an enumerator leaves it null, and it stays null after the
            // round trip.
            Assert.Null(Xml.RoundTrip(new CipDatatypeInfo(CipDatatype.INT, 2)).Enumerator);

            var text = new StringWriter();
            // The using disposes the XmlWriter, which flushes it into the StringWriter before the
            // text is read below.
            using (var writer = XmlWriter.Create(text))
                new DataContractSerializer(typeof(CipDatatypeInfo)).WriteObject(writer, new CipDatatypeInfo(CipDatatype.UINT, 2));
            // The enum value appears in the XML by its member name.
            Assert.Contains(">UINT<", text.ToString());
        }
    }
}
