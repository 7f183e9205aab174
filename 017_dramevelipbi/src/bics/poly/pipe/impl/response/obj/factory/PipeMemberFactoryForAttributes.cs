/*
 * Binds one fixed attribute to a shared simple-object factory, giving a member factory for that
 * attribute alone. Callers pass only member data, and each newMember call forwards to the shared
 * factory with the stored attribute as the first argument. The Signature attributes tie AttributeT
 * and AttributeMemberT type parameters to these members, while the C# members use the
 * IPolyAttribute and IPolyAttributeMember types.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
	using System.Runtime.CompilerServices;

	using IPolyAttribute = dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute;
	using IPolyAttributeMember = dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember;
	using IConnMemberFactoryForAttributes = dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributes;
	using IPipeSimpleObjectFactory = dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory;
	using IKVM.Attributes;
	using java.lang;

	[Signature("<AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributes<TAttributeMemberT;>;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributes" })]
public class PipeMemberFactoryForAttributes : Object, IConnMemberFactoryForAttributes
{
	/// <summary>
	/// *
	///*   FIELDS </summary>
	/// 

	[Modifiers(Modifiers.Private | Modifiers.Final), Signature("TAttributeT;")]
	private IPolyAttribute attribute;


	// This factory creates the members. Its generic signature also covers measures, dimensions,
	// members, tuples and data cells, but this class calls only newAttributeMember.
	[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;")]
	private IPipeSimpleObjectFactory simplePipeFactory;



	/// <summary>
	/// *
	///*   CONSTRUCTORS </summary>
	/// 
		[Signature("(TAttributeT;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;)V")]
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 161, 104, 103, 103})]
public PipeMemberFactoryForAttributes(IPolyAttribute attribute, IPipeSimpleObjectFactory simplePipeFactory)
	{
		// Both references are stored as given and never reassigned, so every member created later
		// belongs to this one attribute.
		this.attribute = attribute;
		this.simplePipeFactory = simplePipeFactory;
	}




	/// <summary>
	/// *
	///*   MEMBER HANDLING </summary>
	/// 

	[Signature("(Ljava/lang/Object;)TAttributeMemberT;")]
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)26)]
	public virtual IPolyAttributeMember newMember(object key)
	{
		// In this key-only form the factory receives just the attribute and the key, with no
		// display key or texts.
		return simplePipeFactory.newAttributeMember(attribute, key);
	}


	[Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)TAttributeMemberT;")]
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)31)]
	public virtual IPolyAttributeMember newMember(object key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound)
	{
		// The full form passes all seven member values through in the same order. Because the
		// stored attribute is always first, no member of another attribute can be made here.
		return simplePipeFactory.newAttributeMember(attribute, key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
	}
}

}
