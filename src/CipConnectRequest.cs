using System;
using System . Runtime . Serialization ;
using Fdt . Cip;

namespace Fdt . Communication . Cip
{
    /// <summary>
    /// Base class for the different Cip connect requests.
    /// Contains the connection path.
    /// </summary>
    [ DataContractAttribute ]
    public abstract class CipConnectRequest : ConnectRequest
    {
        private TargetAddress mstrConnectionPath;
        [ DataMemberAttribute( IsRequired = true ) ]
        public TargetAddress ConnectionPath
        {
            get { return mstrConnectionPath; }
            set { mstrConnectionPath = value; }
        }

        /// <summary>
        /// Creates a new instance of the CipConnectRequest class.
        /// </summary>
        /// <param name="dtmSystemTag">Reference of the DTM instance responsible for this request.</param>
        /// <param name="connectionPath">The connection path identifies the target for the explicit connection
        /// request.</param>
        public CipConnectRequest ( Guid dtmSystemTag, TargetAddress connectionPath )
        {
            DtmSystemTag = dtmSystemTag;
            ConnectionPath = connectionPath;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
