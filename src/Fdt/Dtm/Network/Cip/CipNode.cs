using System;
using System . Runtime . Serialization ;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// Holds information about a CIP node
    /// </summary>
    [ DataContractAttribute ]
    public class CipNode : FdtDatatype< CipNode >
    {
        #region private member
        /// <summary>
        /// Node address, supported connections and active connections are required members;
        /// capacity and safety parameters may stay null.
        /// </summary>
        private CipNodeAddress mstrNodeId;
        private CommunicationsCapacity mstrCapacity;
        private SupportedConnectionSet mstrSupportedConnections;
        private FdtList<Connection> mstrActiveConnections;
        private Fdt.Cip.SafetyNodeParams mstrSafetyParameters;
        #endregion

        #region properties
        /// <summary>
        /// The Node ID (MAC ID)
        /// </summary>
        [ DataMemberAttribute( IsRequired = true ) ]
        public CipNodeAddress NodeId
        {
            get { return mstrNodeId; }
            set { mstrNodeId = value; }
        }

        /// <summary>
        /// Communication capacities of the device.
        /// </summary>
        [ DataMemberAttribute( IsRequired = false ) ]
        public CommunicationsCapacity Capacity
        {
            get { return mstrCapacity; }
            set { mstrCapacity = value; }
        }

        /// <summary>
        /// Description of the supported connection types
        /// </summary>
        [ DataMemberAttribute( IsRequired = true ) ]
        public SupportedConnectionSet SupportedConnections
        {
            get { return mstrSupportedConnections; }
            set { mstrSupportedConnections = value; }
        }

        /// <summary>
        /// Set of active connections for a node
        /// </summary>
        [ DataMemberAttribute( IsRequired = true ) ]
        public FdtList<Connection> ActiveConnections
        {
            get { return mstrActiveConnections; }
            set { mstrActiveConnections = value; }
        }

        [ DataMemberAttribute( IsRequired = false ) ]
        public Fdt.Cip.SafetyNodeParams SafetyParameters
        {
            get { return mstrSafetyParameters; }
            set { mstrSafetyParameters = value; }
        }
        #endregion // properties

        #region ctor
        /// <summary>
        /// The list passed as currentConnections becomes ActiveConnections; capacity and safety
        /// parameters are left null.
        /// </summary>
        public CipNode ( CipNodeAddress nodeId,
                         SupportedConnectionSet supportedConnections,
                         FdtList<Connection> currentConnections )
        {
            NodeId = nodeId;
            SupportedConnections = supportedConnections;
            ActiveConnections = currentConnections;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Default verification which verifies that the required fields are set.
        /// </summary>
        /// <exception cref="InvalidOperationException">Throws an exception if
        /// require fields are null.</exception>
        public override void Verify ( )
        {
            base . Verify ( ) ;
        }
        #endregion
    }
}
