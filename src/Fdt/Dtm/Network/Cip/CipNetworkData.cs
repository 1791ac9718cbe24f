using System . Runtime . Serialization ;
using Fdt . Dtm . Network ;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// Shareable CIP nodes used by the CIP bus protocols. Shareable between HOST and Conf
    /// DTM.
    /// </summary>
    [ DataContractAttribute ]
    public abstract class CipNetworkData : ProtocolNetworkData
    {
        #region private members
        FdtList<CipNode> mstrNodes;
        #endregion // private members
        #region properties
        /// <summary>
        /// One or more Cip Nodes.
        /// </summary>
        [ DataMemberAttribute( IsRequired = true ) ]
        public FdtList<CipNode> Nodes
        {
            get { return mstrNodes; }
            set { mstrNodes = value; }
        }
        #endregion properties
        #region Ctor
        /// <summary>
        /// Wraps a single node in a new one-element list.
        /// </summary>
        public CipNetworkData (  CipNode node )
        {
            Nodes = new FdtList< CipNode > ( ) ;
            Nodes.Add ( node ) ;

        }
        /// <summary>
        /// Keeps the given list as it is, so a null list leaves the required Nodes member null.
        /// </summary>
        public CipNetworkData ( FdtList < CipNode > nodes )
        {
            Nodes = nodes;
        }
        #endregion ctor
        protected override bool GetIsWritable ( )
        {
            return true;
        }
    }
}
