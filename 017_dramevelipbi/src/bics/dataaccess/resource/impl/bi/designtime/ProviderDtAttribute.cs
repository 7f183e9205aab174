/*
 * Describes a design-time attribute of a data provider, created from one RFC table row and tied to
 * the info object that contains it. The constructor takes its cube from that container and reads
 * its own data from the row. The stored container is used later, when the attribute sets up a
 * member-presentation request and names the owning info object there. Members are created through
 * a factory hook that returns attribute members. The two interface methods are passed on to
 * base-class members.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	using IProviderDtCube = dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube;
	using IProviderDtAttribute = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute;
	using IProviderDtAttributeMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember;
	using IProviderDtInfoObject = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;
	using IProviderDtInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;
	using IProviderDtInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor;
	using IProviderDtLiteralMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember;
	using ProviderDtHierarchy = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy;
	using IRfcFunction = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction;
	using IRfcStructure = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
	using IRfcTableRow = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow;
	using System.ComponentModel;

	/// <summary>
	/// An info object whose members are attribute members, which also implements the attribute and
	/// member-accessor interfaces.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute"})]
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObje" +
	"ct<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttributeMember;>;" +
	"Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;")]
	public class ProviderDtAttribute : ProviderDtInfoObject, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor
	{

		// The container must not be null, because its cube is read before the base constructor
		// runs; the table row is passed to the base as a plain RFC structure.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoO" +
	"bject<*>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTableRow;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {159, 161, 111, 103})]
		internal ProviderDtAttribute(ProviderDtInfoObject container, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row) : base(container.getCube(), (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)row)
		{
			// The container is set after the base constructor returns;
			// configureGetMemberPresentations reads its name, so a null container would fail
			// there.
			base.container = container;
		}
		
		// Builds each member from its SID and a back-reference to this attribute; the hierarchy,
		// parent, node type and level arguments do not change the result. Subclasses may override
		// this to return other member types.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort) 25)]
		protected internal virtual ProviderDtAttributeMember createMember(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
		{
			return new ProviderDtAttributeMember(sid, this);
		}
		
		// Fills the function's importing parameters so that the request names both the owning info
		// object and this attribute.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {159, 172, 103, 118, 113})]
		protected internal override void configureGetMemberPresentations(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure in_Renamed = function.getImportingParameters();
			// The container's name goes into the info-object slot, because the attribute itself is
			// named only by its id.
			in_Renamed.set("I_IOBJ_NAME", this.container.getName());
			in_Renamed.set("I_ATTRIBUTE_ID", getId());
		}
		
		// Passes the base-class member factory signature on to createMember, so callers typed
		// against IProviderDtInfoObjectMember still get attribute members and any subclass
		// override.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable((ushort) 1)]
		[global::IKVM.Attributes.NameSig("createMember", "(Ldramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderD" +
	"tHierarchy;IIII)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfo" +
	"ObjectMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember __n6ca609e0eb7e92b01bb7fa29(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy pdh, int i1, int i2, int i3, int i4)
		{
			return createMember(pdh, i1, i2, i3, i4);
		}
		
		// The interface's getCube is answered by the base-class member, so it returns the cube
		// that the constructor took from the container.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject.getCube()
		{
			return base.__n9e83955064f32da08457e9be();
		}
		
		// The interface's literal-member creation is handed unchanged to the base-class
		// implementation.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject.createPresentationLiteralMember()
		{
			return base.__nfd8df682f42d3816ab092b51();
		}
	}
}
