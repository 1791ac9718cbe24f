using Fdt.Cip;
using Fdt.Datatypes.Cip;
using Fdt.Dtm.DataAccess;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network.Cip
{
    /// <summary> Scaling Data Contract
    /// Bound exceedance- und unexceedance values are not part of DTM 
    /// Data Structure for Linear and Curve Fit Scaling. For these scaling types the scaling data must be defined in the DTM. For this purpose, the Scaling class can be used.  If these scaling types are configured in the DTM but the DTM does not support the required scaling data, the engineering tools automatically switch to the Scaling Type Unsigned.
    /// Note: This scaling characteristics is known as part of Common Industrial Protocol (CIP). 
    /// </summary>
    /// <category>TransientDatatypes</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>GeneralDatatype</remarks>
    [DataContract]
    public class ScalingData : Fdt.FdtDatatype<ScalingData>
    {
        /// <summary>Gets or sets the offset from the beginning of the assembly instance.</summary>
        /// <remarks>This is the byte-offset of the raw value from the start of the Assembly Instance instance defined by an assembly instance.</remarks>  
        /// <remarks>See CIP Volume 1-4.0, 3-8.4.2.1 Scaling Algorithm for detailed description.</remarks>
        [DataMember(IsRequired = true)]
        public int Offset { get; set; }

        /// <summary>Gets or sets formula scaling parameter.</summary>
        /// <remarks>These are the parameters to be used in the scaling formula for linear and curve-fit scaling.</remarks> 
        /// <remarks>See CIP Volume 1-4.0, 3-8.4.2.1 Scaling Algorithm for detailed description.</remarks>
        [DataMember(IsRequired = true)]
        public ushort Base { get; set; }

        /// <summary>Gets or sets formula scaling parameter.</summary>
        /// <remarks>These are the parameters to be used in the scaling formula for linear and curve-fit scaling.</remarks> 
        /// <remarks>See CIP Volume 1-4.0, 3-8.4.2.1 Scaling Algorithm for detailed description.</remarks>
        [DataMember(IsRequired = true)]
        public ushort Multiplier { get; set; }

        /// <summary>Gets or sets formula scaling parameter.</summary>
        /// <remarks>These are the parameters to be used in the scaling formula for linear and curve-fit scaling.</remarks> 
        /// <remarks>See CIP Volume 1-4.0, 3-8.4.2.1 Scaling Algorithm for detailed description.</remarks>
        [DataMember(IsRequired = true)]
        public ushort Div { get; set; }

        /// <summary>Gets or sets formula scaling parameter.</summary>
        /// <remarks>These are the parameters to be used in the scaling formula for linear and curve-fit scaling.</remarks> 
        /// <remarks>See CIP Volume 1-4.0, 3-8.4.2.1 Scaling Algorithm for detailed description.</remarks>
        [DataMember(IsRequired = false)]
        public ushort? Precision { get; set; }

        /// <summary>Creates an instance of the ScalingData type.</summary>
        /// <param name="offset"><see cref="Offset"/>.</param>
        /// <param name="base"><see cref="Base"/>.</param>
        /// <param name="multiplier"><see cref="Multiplier"/>.</param>
        /// <param name="div"><see cref="Div"/></param>
        public ScalingData(int offset, ushort @base, ushort multiplier, ushort div)
        {
            // Offset is an int with no range check, so a negative value is accepted. The formula
            // parameters are ushort (0 to 65535), and a Div of 0 is not rejected here.
            Offset = offset;
            Base = @base;
            Multiplier = multiplier;
            Div = div;
        }

        /// <summary>Creates an instance of the ScaalingData type.</summary>
        /// <param name="offset"><see cref="Offset"/>.</param>
        /// <param name="base"><see cref="Base"/>.</param>
        /// <param name="multiplier"><see cref="Multiplier"/>.</param>
        /// <param name="div"><see cref="Div"/></param>
        /// <param name="precision"><see cref="Precision"/>.</param>
        public ScalingData(int offset, ushort @base, ushort multiplier, ushort div, ushort precision) :
            this(offset, @base, multiplier, div)
        {
            // Precision is set only through this overload. The four-argument constructor leaves it
            // null.
            Precision = precision;
        }

        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // Of the scaling members only Precision is optional; the other four are value types,
            // so they always hold a value even if never set explicitly.
            base.Verify(); // ensures existence of all required properties 
        }
    }

    /// <summary> Assembly member definition
    /// CIP Volume 1-4.0, 3-8.4.1.2 Assembly Member Descriptor data type for detailed description.
    /// CIP Volume 1-4.0, 3-8.4.2.4 Setpointspectrum
    /// AssemblyMemberDefinition Data Contract
    /// </summary>
    /// <category>TransientDatatypes</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>GeneralDatatype</remarks>
    [DataContract]
    public class AssemblyMemberDefinition : Fdt.FdtDatatype<AssemblyMemberDefinition>
    {
        /// <summary>Gets or sets the order is used to deliver the values.</summary>
        /// <remarks>The AssemblyMemberId pins down the position within the related assembly instance. It shall be used for accessing the member via Members(AssemblyMemberId)</remarks>
        [DataMember(IsRequired = true)]
        public string AssemblyMemberId { get; set; }

        /// <summary>Gets or sets the unique tag.</summary>
        /// <remarks>The Tag is a free definable element name.</remarks>
        [DataMember(IsRequired = true)]
        public string Tag { get; set; }

        /// <summary>Gets or sets the CIP data type information.</summary>
        /// <remarks>CipDatatypeInfo (CIP data type) of the member.</remarks>
        [DataMember(IsRequired = true)]
        public CipDatatypeInfo DataType { get; set; }

        /// <summary>Gets or sets the <see cref="Fdt.Cip.ObjectAddress"/> of the member.</summary>
        /// <remarks>This is the relative member offset within the forward or backward message into/from the related assembly instance.</remarks>
        [DataMember(IsRequired = false)]
        public ObjectAddress Address { get; set; }

        /// <summary>Gets or sets a short description of the member.</summary>
        /// <remarks>The descriptor is used to make the use of this member more explicable for the user.</remarks>
        [DataMember(IsRequired = false)]
        public string Descriptor { get; set; }

        /// <summary>Gets or sets the default value of the member.</summary>
        /// <remarks>This value is to be used in the assembly instance for this member if there should be any fault.</remarks>
        [DataMember(IsRequired = false)]
        public string DefaultValue { get; set; }

        /// <summary>Gets or sets how faulty or invalid values of the assembly are to be replaced.</summary>
        /// <remarks>These values are to be used in the assembly instance for this member if there should be any fault. This is the action of the field device upon receipt of a communication error or an invalid member value. This formula 0=invalid or 1=keep member's previously good value or 2=substituite member value with DefaultValue.</remarks>
        [DataMember(IsRequired = false)]
        public SubstituteData SubstituteValue { get; set; }

        /// <summary>Gets or sets the scaling data.</summary>
        /// <remarks>For the scaling formula, two formulas are available, that are: Linear scaling and Curve-fit scaling. The formula used is required to scale values at runtime.</remarks>
        [DataMember(IsRequired = false)]
        public ScalingData Scaling { get; set; }

        /// <summary>Gets or sets the physical unit.</summary>
        /// <remarks>Measurement unit of an engineering value, such as temperature in degrees celsius.</remarks>
        [DataMember(IsRequired = false)]
        public UnitData Unit { get; set; }

        /// <summary>Gets or sets the minimum value of the member.</summary>
        /// <remarks>The LowerRange can be used as relative indicator in the member's range of values.</remarks>
        [DataMember(IsRequired = false)]
        public RangeData LowerRange { get; set; }

        /// <summary>Gets or sets the maximum value of the member.</summary>
        /// <remarks>The UpperRange can be used as relative indicator in the member's range of values.</remarks>
        [DataMember(IsRequired = false)]
        public RangeData UpperRange { get; set; }

        /// <summary>Creates an instance of the AssemblyMemberDefinition type.</summary>
        /// <param name="assemblyMemberId"><see cref="AssemblyMemberId"/>.</param>
        /// <param name="tag"><see cref="Tag"/>.</param>
        /// <param name="dataType"><see cref="DataType"/>.</param>
        public AssemblyMemberDefinition(string assemblyMemberId, string tag, CipDatatypeInfo dataType)
        {
            AssemblyMemberId = assemblyMemberId;
            Tag = tag;
            DataType = dataType;
        }

        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // Only Tag, DataType and AssemblyMemberId are required; all descriptive members such
            // as Scaling, Unit and the ranges may stay null.
            base.Verify();
        }
    }

    /// <summary> 
    /// AssemblyMemberDefinitions Data Contract
    /// The member data model is our first attempt to encapsulate descriptor data at the assembly member level. This data model deviates from classic data economy design to avoid referencing through strings. Any changes to member naming in one file do not need to occur elsewhere to prevent things from breaking.
    /// </summary> 
    /// <category>TransientDatatypes</category>
    /// <remarks>CIP</remarks>
    /// <remarks>CiA 311-1</remarks>
    /// <remarks>GeneralDatatype</remarks>
    [DataContract]
    public class AssemblyMemberDefinitions : Fdt.FdtDatatype<AssemblyMemberDefinitions>
    {
        /// <summary>Gets or sets the list of the <see cref="AssemblyMemberDefinition"/>.</summary>
        [DataMember(IsRequired = true)]
        public FdtList<AssemblyMemberDefinition> AssemblyMembers { get; set; }

        /// <summary>Creates an instance of the AssemblyMemberDefinitions type.</summary>
        public AssemblyMemberDefinitions()
        {
        }

        /// <summary>See <see cref="FdtDatatype.Verify"/> for detailed description.</summary>
        public override void Verify()
        {
            // The parameterless constructor leaves AssemblyMembers null although it is a required
            // member, so a caller must assign the list before serializing.
            base.Verify();
        }
    }
}
