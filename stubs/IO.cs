// Stand-in for the outside Fdt base library: the base of an I/O signal's protocol info.
using System.Runtime.Serialization;
using Fdt.Datatypes;

namespace Fdt.Dtm.IO
{
    [DataContract]
    public abstract class ProtocolIOSignalInfo : FdtDatatype<ProtocolIOSignalInfo>
    {
        public IECDatatype IECDatatype { get { return GetIECDatatype(); } }

        protected abstract IECDatatype GetIECDatatype();
    }
}
