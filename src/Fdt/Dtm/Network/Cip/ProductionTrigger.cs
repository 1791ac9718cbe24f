/*
 * Flags enum of production triggers, each a distinct bit, so several can be combined in one byte
 * value.
 */
using System;
using System . Collections . Generic;
using System . Linq;
using System . Runtime . Serialization ;
using System . Text;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// Because of Flags the bits combine; for example Cyclic | ChangeOfState is 0x3.
    /// </summary>
    [ Flags ]
    [ DataContractAttribute ]
    public enum ProductionTrigger : byte
    {
        [ EnumMemberAttribute ]
        Cyclic = 0x1,
        [ EnumMemberAttribute ]
        ChangeOfState = 0x2,
        [ EnumMemberAttribute ]
        Application = 0x4,
    }
}
