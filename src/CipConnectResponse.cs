using System;
using System . Runtime . Serialization ;
using Fdt . Communication ;

namespace Fdt . Communication . Cip
{
    /// <summary>
    /// Contains the response values of an Cip connect request.
    /// </summary>
    [ DataContractAttribute ]
    public class CipConnectResponse : ConnectResponse
    {
        private Fdt.Cip.CipDevice mstrDevice;

        [ DataMemberAttribute( IsRequired = true ) ]
        public Fdt.Cip.CipDevice Device
        {
            get { return mstrDevice; }
            set { mstrDevice = value; }
        }

        /// <summary>
        /// Creates a new instance of the CipConnectResponse class.
        /// </summary>
        /// <param name="communicationRef">Gets the communication reference.</param>
        /// <param name="device">Gets device information for the device with the source address.</param>
        public CipConnectResponse ( Guid communicationRef, Fdt . Cip .CipDevice device )
        {
            CommunicationReference = communicationRef;
            Device = device;
        }

        public override void Verify ( )
        {
            base . Verify ( );
        }
    }
}
