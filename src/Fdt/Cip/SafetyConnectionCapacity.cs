using System . Runtime . Serialization ;


namespace Fdt.Cip
{
    /// <summary>
    /// Each limit is a nullable byte, so a value runs from 0 to 255 and null means not stated.
    /// </summary>
    [ DataContractAttribute ]
    public class SafetyConnectionCapacity : FdtDatatype< SafetyConnectionCapacity >
    {
        #region private members

        // <summary>
        // Maximum number of safety connections supported by this node.
        // </summary>
        private byte? mstrMaxSafetyConnections;
        // <summary>
        // Maximum number of "consume safety data" connections supported by this node.
        // </summary>
        private byte? mstrMaxSafetyInputCnxns;
        // <summary>
        // Maximum number of "produce safety data" connections supported by this node.
        // </summary>
        private byte? mstrMaxSafetyOutputCnxns;

        #endregion

        #region
        /// <summary>
        /// The total limit is stored independently of the input and output limits; no sum rule is
        /// enforced here.
        /// </summary>
        [ DataMemberAttribute( IsRequired = false ) ]
        public byte? MaxSafetyConnections
        {
            get { return mstrMaxSafetyConnections; }
            set { mstrMaxSafetyConnections = value; }
        }

        [ DataMemberAttribute( IsRequired = false ) ]
        public byte? MaxSafetyInputCnxns
        {
            get { return mstrMaxSafetyInputCnxns; }
            set { mstrMaxSafetyInputCnxns = value; }
        }

        [ DataMemberAttribute( IsRequired = false ) ]
        public byte? MaxSafetyOutputCnxns
        {
            get { return mstrMaxSafetyOutputCnxns; }
            set { mstrMaxSafetyOutputCnxns = value; }
        }
        #endregion properties

        /// <summary>
        /// Null arguments are kept, so any limit may be left unstated.
        /// </summary>
        public SafetyConnectionCapacity ( byte? maxSafetyConnections, byte? maxSafetyInputCnxns, byte? maxSafetyOutputCnxns )
        {
            MaxSafetyConnections = maxSafetyConnections;
            MaxSafetyInputCnxns = maxSafetyInputCnxns;
            MaxSafetyOutputCnxns = maxSafetyOutputCnxns;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
