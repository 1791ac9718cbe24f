using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// CIP configuration date.
    /// </summary>
    [DataContract]
    public class Config : FdtDatatype<Config>
    {
        /// <summary>
        /// Raw configuration bytes, kept as the caller's array without copying.
        /// </summary>
        private byte[] _format;
        
        /// <summary>
        /// Size and the length of Format are separate values and are never checked against each
        /// other.
        /// </summary>
        private UInt16? _size;
        
        /// <summary>
        /// Gets or sets the configuration format.
        /// </summary>
        [DataMember(IsRequired=false)]
        public byte[] Format
        {
            get { return _format; }
            set { _format = value; }
        }
        
        /// <summary>
        /// Gets or sets the configuration size.
        /// </summary>
        [DataMember(IsRequired=false)]
        public UInt16? Size
        {
            get { return _size; }
            set { _size = value; }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="format">configuration format</param>
        /// <param name="size">configuration size</param>
        public Config(byte[] format, UInt16? size)
        {
            Format = format;
            Size = size;
        }

        #region IFdtDataType Members

        /// <summary>
        /// Verifies the current data type
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }

        #endregion
    }
    
    /// <summary>
    /// CIP Class 1 connection 
    /// <seealso cref="CIP_BibleEDN2_1"/> 4, 3-3.4 Class 1 Connection 
    /// </summary>
    [DataContract]
    public class Connection : FdtDatatype<Connection>
    {
        private string _connectionId;
        private TriggerAndTransportMask _transportMask;
        private ConnectionParams _o2t;
        private ConnectionParams _t2o;
        private string _connection;
	    /// <summary>
	    /// A byte array with no length check; an empty path is stored just like any other value.
	    /// </summary>
	    private byte[] _path;
	    private Config _proxy;
	    private Config _target;
	    /// <summary>
	    /// Optional text; stays null unless set after construction.
	    /// </summary>
	    private string _help;

        /// <summary>
        /// Represents the ConnectionSet I_POINT ID parameter
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ConnectionId
        {
            get { return _connectionId; }
            set { _connectionId = value; }
        }

        /// <summary>
        /// Represents the Trigger and Transport information
        /// </summary>
        [DataMember(IsRequired = true)]
        public TriggerAndTransportMask TriggerAndTransportMask
        {
            get { return _transportMask; }
            set { _transportMask = value; }
        }

        /// <summary>
        /// Gets and sets the O→T Connection Parameters.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ConnectionParams O2TConnectionParameters
        {
            get { return _o2t; }
            set { _o2t = value; }
        }

        /// <summary>
        /// Gets and sets the T→O Connection Parameters
        /// </summary>
        [DataMember(IsRequired = true)]
        public ConnectionParams T2OConnectionParameters
        {
            get { return _t2o; }
            set { _t2o = value; }
        }

        /// <summary>
        /// Gets or sets the connection name string
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ConnectionNameString
        {
            get { return _connection; }
            set { _connection = value; }
        }

        /// <summary>
        /// Gets or sets the connection path
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte[] ConnectionPath
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Gets or sets the proxy configuration
        /// </summary>
        [DataMember(IsRequired = false)]
        public Config ProxyConfig
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        /// <summary>
        /// Gets and sets the target configuration
        /// </summary>
        [DataMember(IsRequired = false)]
        public Config TargetConfig
        {
            get { return _target; }
            set { _target = value; }
        }

        /// <summary>
        /// Gets or sets the help string 
        /// </summary>
        [DataMember(IsRequired = false)]
        public string HelpString
        {
            get { return _help; }
            set { _help = value; }
        }

        /// <summary>
        /// Gets and sets the safety connection parameters
        /// </summary>
        [DataMember(IsRequired = false)]
        public Fdt.Cip.SafetyConnectionParams SafetyParameters
        {
            // Auto-property: no backing field, and null unless assigned.
            get;
            set;
        }
        
        /// <summary>
        /// State whether the currently connection is the default one.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? IsDefaultConnection
        {
            // Null means not stated, which is different from false.
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionId">Connection ID</param>
        /// <param name="triggerAndTransportMask">Triggers and transport mask</param>
        /// <param name="o2tConnectionParameters">Orig->Target connection parameters</param>
        /// <param name="t2oConnectionParameters">Target->Orig connection parameters</param>
        /// <param name="connectionNameString">Connection name string</param>
        /// <param name="connectionPath">Connection path</param>
        public Connection(string connectionId,
            TriggerAndTransportMask triggerAndTransportMask,
            ConnectionParams o2tConnectionParameters,
            ConnectionParams t2oConnectionParameters,
            string connectionNameString, byte[] connectionPath)
        {
            // The required members are assigned without null checks, so nulls given here reach
            // serialization unchanged.
            this.ConnectionId = connectionId;
            this.TriggerAndTransportMask = triggerAndTransportMask;
            this.O2TConnectionParameters = o2tConnectionParameters;
            this.T2OConnectionParameters = t2oConnectionParameters;
            this.ConnectionNameString = connectionNameString;
            // The array is kept by reference, so later changes to the caller's array show up here.
            this.ConnectionPath = connectionPath;
        }

        #region IFdtDataType Members

        /// <summary>
        /// Verifies the current data type
        /// </summary>
        public override void Verify()
        {
            base.Verify();
        }

        #endregion
    }
}
