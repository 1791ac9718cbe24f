// Stand-in for the outside Fdt base library: the data access types an assembly member refers to.
using System.Runtime.Serialization;

namespace Fdt.Dtm.DataAccess
{
    [DataContract]
    public class SubstituteData : FdtDatatype<SubstituteData> { }

    [DataContract]
    public class UnitData : FdtDatatype<UnitData> { }

    [DataContract]
    public class RangeData : FdtDatatype<RangeData> { }
}
