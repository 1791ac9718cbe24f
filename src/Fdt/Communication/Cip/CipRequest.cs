using Fdt.Cip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Fdt.Communication.Cip
{
    #region Generic CIP service data
    /// <summary>
    /// Represents a generic CIP service request.
    /// </summary>
    /// <remarks>Used for (common) CIP communication services where no additional members are required.</remarks>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    [DataContract]
    public class CipTransactionRequest : TransactionRequest
    {

        /// <summary>Gets or sets the service code which shall be used for the service call.</summary>
        /// <remarks>The service code of a CIP service is a byte type. Use the <see cref="ServiceCodes"/> data contract to identify the codes of provided CIP common services.</remarks>
        [DataMember(IsRequired = true)]
        public byte ServiceCode { get; set; }

        /// <summary>Gets or sets the address of the object the service is directed to.</summary>
        [DataMember(IsRequired = true)]
        public ObjectAddress Address { get; set; }

        /// <summary>Gets or sets the transaction data as byte array.</summary>
        [DataMember(IsRequired = false)]
        public byte[] TransactionData { get; set; }

        /// <summary>
        /// CIP Service Codes
        /// CIP Volume 1-4.0, 3-4.3.1 Routers
        /// </summary>
        [DataContract]
        public enum ServiceCodes : byte
        {
            /// <summary>
            /// Get attributes all service
            /// </summary>
            [EnumMember]
            GetAttributesAll = 1,

            /// <summary>
            /// Set attributes all service
            /// </summary>
            [EnumMember]
            SetAttributesAll = 2,

            /// <summary>
            /// Get attributes list service
            /// </summary>
            [EnumMember]
            GetAttributesList = 3,

            /// <summary>
            /// Set attributes list service
            /// </summary>
            [EnumMember]
            SetAttributesList = 4,

            /// <summary>
            /// Reset service
            /// </summary>
            [EnumMember]
            Reset = 5,

            /// <summary>
            /// Start service
            /// </summary>
            [EnumMember]
            Start = 6,

            /// <summary>
            /// Stop service
            /// </summary>
            [EnumMember]
            Stop = 7,

            /// <summary>
            /// Create service
            /// </summary>
            [EnumMember]
            Create = 8,

            /// <summary>
            /// Delete service
            /// </summary>
            [EnumMember]
            Delete = 9,

            /// <summary>
            /// Multiple service packet service
            /// </summary>
            [EnumMember]
            MultipleServicePacket = 10,

            /// <summary>
            /// Apply attributes Service
            /// </summary>
            [EnumMember]
            ApplyAttributes = 13,

            /// <summary>
            /// Get attribute single service
            /// </summary>
            [EnumMember]
            GetAttributeSingle = 14,

            /// <summary>
            /// Set attribute single service
            /// </summary>
            [EnumMember]
            SetAttributeSingle = 16,

            /// <summary>
            /// Find next object instance service
            /// </summary>
            [EnumMember]
            FindNextObjectInstance = 17,

            /// <summary>
            /// Error response
            /// </summary>
            [EnumMember]
            ErrorResponse = 20,

            /// <summary>
            /// Restore Service
            /// </summary>
            [EnumMember]
            Restore = 21,

            /// <summary>
            /// Save service
            /// </summary>
            [EnumMember]
            Save = 22,

            /// <summary>
            /// No operation (NOP)
            /// </summary>
            [EnumMember]
            NOP = 23,

            /// <summary>
            /// Get member service
            /// </summary>
            [EnumMember]
            GetMember = 24,

            /// <summary>
            /// Set member service
            /// </summary>
            [EnumMember]
            SetMember = 25,

            /// <summary>
            /// Insert member service
            /// </summary>
            [EnumMember]
            InsertMember = 26,

            /// <summary>
            /// Remove member service
            /// </summary>
            [EnumMember]
            RemoveMember = 27,

            /// <summary>
            /// Group sync Service
            /// </summary>
            [EnumMember]
            GroupSync = 28
        }

        /// <summary>Constructor for generic CIP services. Distinguishes commonn and object-specific CIP services.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="serviceCode">Sets the <see cref="ServiceCode"/> property.</param>
        public CipTransactionRequest(string id, byte serviceCode)
        {
            // Every other constructor chains to this one. Address and TransactionData stay null
            // here, so a caller using this overload must set Address before the request is sent,
            // because Address is a required data member.
            Id = id;
            // The code is stored as a raw byte, so values outside ServiceCodes are accepted too;
            // this is what lets object-specific service codes pass through. The enum overloads
            // only cast, for example GetAttributeSingle becomes 14.
            ServiceCode = serviceCode;
        }

        /// <summary>Constructor for generic CIP services. Distinguishes commonn and object-specific CIP services.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="serviceCode">Sets the <see cref="ServiceCode"/> property.</param>
        public CipTransactionRequest(string id, ServiceCodes serviceCode) :
            this(id, (byte)serviceCode)
        {
        }

        /// <summary>Constructor for generic CIP services. Distinguishes commonn and object-specific CIP services.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="serviceCode">Sets the <see cref="ServiceCode"/> property.</param>
        /// <param name="address">Sets the <see cref="Address"/> property.</param>
        public CipTransactionRequest(string id, byte serviceCode, ObjectAddress address) :
            this(id, serviceCode)
        {
            // The address reference is stored as given. Changes the caller later makes to that
            // ObjectAddress show up in this request.
            Address = address;
        }

        /// <summary>Constructor for generic CIP services. Distinguishes commonn and object-specific CIP services.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="serviceCode">Sets the <see cref="ServiceCode"/> property.</param>
        /// <param name="address">Sets the <see cref="Address"/> property.</param>
        public CipTransactionRequest(string id, ServiceCodes serviceCode, ObjectAddress address) :
            this(id, (byte)serviceCode, address)
        {
        }

        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // No check is added on top of the base one, so a ServiceCode that matches no
            // ServiceCodes value is not rejected here.
            base.Verify();
        }
    }
    #endregion

    #region Common Service data content
    /// <summary>Base class for all CIP attribute classes.</summary>
    /// <remarks>Attribute classes carry attribute indices and must inherit from this abstract class. CIP service request data classes containing attributes might create an instance of or downcast to this class data type to grant API users a uniform notation across CIP services.</remarks>
    public abstract class attribute
    {
        /// <summary>Gets or sets the CIP attribute index.</summary>
        public int index { get; set; }
    }

    /// <summary>Represents a CIP common GetAttributesAll service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceGetAttributesAllRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceGetAttributesAllRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceGetAttributesAllRequest(string id) :
            base(id, ServiceCodes.GetAttributesAll)
        {
        }
    }

    /// <summary>Represents a CIP common SetAttributesAll service request.</summary>
    /// <category>CommunicationProtocol</category>
    public class CommonServiceSetAttributesAllRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceSetAttributesAllRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="attributes">Sets the collection of attributes within the request. For ordering <see cref="attribute.index"/>.</param>
        private CommonServiceSetAttributesAllRequest(string id, List<attribute> attributes) :
            base(id, ServiceCodes.SetAttributesAll)
        {
        }
    }

    /// <summary>Represents a CIP common GetAttributeslist service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceGetAttributeListRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceGetAttributeListRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="attributes">Sets the collection of attributes within the request.</param>
        private CommonServiceGetAttributeListRequest(string id, List<int> attributes) :
            base(id, ServiceCodes.GetAttributesList)
        {
        }
    }

    /// <summary>Represents a CIP common SetAttributelist service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceSetAttributeListRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceSetAttributeListRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="attributes">Sets the collection of attributes within the request.</param>
        private CommonServiceSetAttributeListRequest(string id, List<attribute> attributes) :
            base(id, ServiceCodes.SetAttributesList)
        {

        }
    }

    /// <summary>Represents a CIP common Reset service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceResetRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceResetRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="address">Sets the <see cref="CipTransactionRequest.Address"/> property.</param>
        private CommonServiceResetRequest(string id, ObjectAddress address) :
           base(id, ServiceCodes.Reset, address)
        {

        }
    }

    /// <summary>Represents a CIP common Start service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceStartRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceStartRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="address">Sets the <see cref="CipTransactionRequest.Address"/> property.</param>
        private CommonServiceStartRequest(string id, ObjectAddress address) :
            base(id, ServiceCodes.Start, address)
        {

        }
    }

    /// <summary>Represents a CIP common Stop service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceStopRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceStopRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="address">Sets the <see cref="CipTransactionRequest.Address"/> property.</param>
        private CommonServiceStopRequest(string id, ObjectAddress address) :
            base(id, ServiceCodes.Stop, address)
        {

        }
    }

    /// <summary>Represents a CIP common Create service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceCreateRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceCreateRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="address">Sets the <see cref="CipTransactionRequest.Address"/> property.</param>
        private CommonServiceCreateRequest(string id, ObjectAddress address) :
            base(id, ServiceCodes.Create, address)
        {

        }
    }

    /// <summary>Represents a CIP common Delete service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceDeleteRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceDeleteRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="address">Sets the <see cref="CipTransactionRequest.Address"/> property.</param>
        private CommonServiceDeleteRequest(string id, ObjectAddress address) :
            base(id, ServiceCodes.Delete, address)
        {

        }
    }
    /// <summary>Represents a CIP common ApplyAttributes service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceApplyAttributesRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceApplyAttributesRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="objectSpecificData">Sets the <see cref="CipTransactionRequest.TransactionData"/> property.</param>
        private CommonServiceApplyAttributesRequest(string id, byte[] objectSpecificData) :
            base(id, ServiceCodes.ApplyAttributes)
        {
            // The array reference is stored without a copy, so later writes by the caller change
            // the request's data. Null is allowed because TransactionData is not a required
            // member.
            TransactionData = objectSpecificData;
        }
    }

    /// <summary>Represents a CIP common GetAttributeSingle service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceGetAttributeSingleRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceGetAttributeSingleRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="address">Sets the <see cref="CipTransactionRequest.Address"/> property.</param>
        /// <param name="index">The CIP index of the requested attribute.</param>
        private CommonServiceGetAttributeSingleRequest(string id, ObjectAddress address, int index) :
            base(id, ServiceCodes.GetAttributeSingle, address)
        {
        }
    }

    /// <summary>Represents a CIP common SetAttributeSingle service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceSetAttributeSingleRequest : CipTransactionRequest
    {
        /// <summary>Represents a CIP common SetAttributeSingle service request.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        /// <param name="address">Sets the <see cref="CipTransactionRequest.Address"/> property.</param>
        /// <param name="index">The CIP index of the requested attribute.</param>
        private CommonServiceSetAttributeSingleRequest(string id, ObjectAddress address, int index) :
            base(id, ServiceCodes.SetAttributeSingle, address)
        {

        }
    }

    /// <summary>Represents a CIP common FindNextObjectInstance service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceFindNextObjectInstanceRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceFindNextObjectInstanceRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceFindNextObjectInstanceRequest(string id) :
            base(id, ServiceCodes.FindNextObjectInstance)
        {

        }
    }

    /// <summary>Represents a CIP common Restore service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceRestoreRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceRestoreRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceRestoreRequest(string id) :
            base(id, ServiceCodes.Restore)
        {
        }
    }

    /// <summary>Represents a CIP common Save service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceSaveRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceSaveRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceSaveRequest(string id) :
            base(id, ServiceCodes.Save)
        {

        }
    }

    /// <summary>Represents a CIP common NOP service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceNOPRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceNOPRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceNOPRequest(string id) :
            base(id, ServiceCodes.NOP)
        {

        }
    }

    /// <summary>Represents a CIP common GetMember service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceGetMemberRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceGetMemberRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceGetMemberRequest(string id) :
            base(id, ServiceCodes.GetMember)
        {

        }
    }

    /// <summary>Represents a CIP common SetMember service request.</summary>
    /// <category>CommunicationProtocol</category>
    public class CommonServiceSetMemberRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceSetMemberRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceSetMemberRequest(string id) :
            base(id, ServiceCodes.SetMember)
        {

        }
    }

    /// <summary>Represents a CIP common InsertMember service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceInsertMemberRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceInsertMemberRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceInsertMemberRequest(string id) :
            base(id, ServiceCodes.InsertMember)
        {

        }
    }

    /// <summary>Represents a CIP common RemoveMember service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceRemoveMemberRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceRemoveMemberRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceRemoveMemberRequest(string id) :
            base(id, ServiceCodes.RemoveMember)
        {

        }
    }

    /// <summary>Represents a CIP common GroupSync service request.</summary>
    /// <category>CommunicationProtocol</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>CommunicationRequest/response</remarks>
    public class CommonServiceGroupSyncRequest : CipTransactionRequest
    {
        /// <summary>Creates an instance of the CommonServiceGroupSyncRequest type.</summary>
        /// <param name="id">Sets the <see cref="TransactionRequest.Id"/> property.</param>
        private CommonServiceGroupSyncRequest(string id) :
            base(id, ServiceCodes.GroupSync)
        {

        }
    }
    #endregion
}
