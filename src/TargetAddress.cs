/*
 * Names the target of a connection: a required CIP node address (ControlNet or EtherNet/IP form)
 * and an optional byte path beyond that node. CipConnectRequest uses this type for its
 * ConnectionPath.
 */
using System . Runtime . Serialization ;
using Fdt . Dtm . Network . Cip ;

namespace Fdt . Cip
{
    [ DataContractAttribute ]
    public class TargetAddress : FdtDatatype< TargetAddress >
    {
        private CipNodeAddress mstrNodeAddress;
        /// <summary>
        /// Optional route bytes beyond the node; stays null when the one-argument constructor is
        /// used.
        /// </summary>
        private byte[] mstrConnectionPath;

        [DataMemberAttribute ( IsRequired = true )]
        public  CipNodeAddress  NodeAddress
        {
            get { return mstrNodeAddress; }
            set { mstrNodeAddress = value; }
        }

        [DataMemberAttribute ( IsRequired = false )]
        public byte[] ConnectionPath
        {
            get { return mstrConnectionPath; }
            set { mstrConnectionPath = value; }
        }

        /// <summary>
        /// Leaves ConnectionPath null, which is valid because that member is marked not required.
        /// </summary>
        public TargetAddress ( CipNodeAddress  nodeAddress )
        {
            NodeAddress = nodeAddress;
        }

        public TargetAddress ( CipNodeAddress nodeAddress, byte[] connectionPath )
        {
            NodeAddress = nodeAddress;
            ConnectionPath = connectionPath;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
