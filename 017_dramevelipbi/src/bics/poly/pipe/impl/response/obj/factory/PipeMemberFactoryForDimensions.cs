/*
 * Adapts a shared member-building factory to one fixed dimension and one set of drillable
 * properties. Each creation method forwards its arguments to the shared factory and adds the
 * stored dimension. The node methods also add the hierarchy read from the properties held by the
 * base class. Folded and result members are built by the poly factory's dimension member factory
 * instead. Both fields are set once in the constructor and never changed, so the instance can
 * serve every member of its dimension.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
	using java.util;
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.bics.poly.api;
	using dramevel.ip.bi.bics.poly.api.query.infoObject;
	using dramevel.ip.bi.bics.poly.api.query.member.drillable;
	using dramevel.ip.bi.bics.poly.api.request.@base;
	using dramevel.ip.bi.bics.poly.api.types;
	using dramevel.ip.bi.bics.poly.conn.api.factory;
	using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;

	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;

	[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Lcom/sap/ip/bi/bics/poly/pipe/impl/response/obj/factory/AbstractPipeMemberFactory;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForDimension<TMemberT;>;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForDimension" })]
	public class PipeMemberFactoryForDimensions : AbstractPipeMemberFactory, IConnMemberFactoryForDimension, IConnPresentationFactory
	{
		// Dimension passed as the first argument to every member this instance creates.
		[Signature("TDimensionT;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyDimension dimension;

		// Shared factory that builds nodes and members; it also supplies the poly factory used for
		// folded and result members.
		[Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPipeSimpleObjectFactory simplePipeFactory;

		// The properties go to the base class and are read later as properties; the dimension and
		// the factory are stored unchanged, with no null checks.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 166, 105, 103, 103 }), Signature("(TDimensionT;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillableProperties;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;)V")]
		public PipeMemberFactoryForDimensions(IPolyDimension dimension, IPolyDrillableProperties properties, IPipeSimpleObjectFactory simplePipeFactory) : base(properties)
		{
			this.dimension = dimension;
			this.simplePipeFactory = simplePipeFactory;
		}

		// Builds a hierarchy node by forwarding to the shared factory with this dimension and the
		// hierarchy taken from the hierarchy properties. It requires hierarchy properties to be
		// set (see hasHierarchy), because the hierarchy is read from them unconditionally.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort)31), Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;TMemberT;ZII)TMemberT;")]
		public virtual IPolyDrillableMember newNode(string key, string displayKey, string text, string internalId, List attributeMembers, IPolyDrillableMember parent, bool isLeaf, int levelNumber, int displayLevel)
		{
			return simplePipeFactory.newNode(dimension, key, displayKey, text, internalId, attributeMembers, properties.getHierarchyProperties().getHierarchy(), parent, isLeaf, levelNumber, displayLevel);
		}

		// Works like the single-text overload but carries short, medium and long texts plus the
		// non-compound key and display key. It has the same need for hierarchy properties.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;TMemberT;ZII)TMemberT;"), LineNumberTable((ushort)36)]
		public virtual IPolyDrillableMember newNode(string key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, string internalId, List attributeMembers, IPolyDrillableMember parent, bool isLeaf, int levelNumber, int displayLevel)
		{
			return simplePipeFactory.newNode(dimension, key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound, internalId, attributeMembers, properties.getHierarchyProperties().getHierarchy(), parent, isLeaf, levelNumber, displayLevel);
		}

		// Creates a flat member with no hierarchy data. Unlike newNode, it never reads the
		// hierarchy properties, so it also works when hasHierarchy is false.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;"), LineNumberTable((ushort)41)]
		public virtual IPolyDrillableMember newMember(object key, string displayKey, string text, List attributeMembers)
		{
			return simplePipeFactory.newMember(dimension, key, displayKey, text, attributeMembers);
		}

		// Multi-text variant of the flat member call; the key stays an untyped object and no
		// hierarchy is attached.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort)46), Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
		public virtual IPolyDrillableMember newMember(object key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, List attributeMembers)
		{
			return simplePipeFactory.newMember(dimension, key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound, attributeMembers);
		}

		// Passes memberCount unchanged, with this dimension, to the dimension member factory
		// reached through the poly factory, rather than to the shared pipe factory's own creation
		// methods.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("(I)TMemberT;"), LineNumberTable((ushort)51)]
		public virtual IPolyDrillableMember newFoldedMember(int memberCount)
		{
			return simplePipeFactory.getPolyFactory().getDimensionMemberFactory().newFoldedMember(dimension, memberCount);
		}

		// Result members take the same route, with the aggregation type passed through unchanged.
		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;)TMemberT;"), LineNumberTable((ushort)56)]
		public virtual IPolyDrillableMember newResultMember(PolyResultAggregationType resultAggregationType)
		{
			return simplePipeFactory.getPolyFactory().getDimensionMemberFactory().newResultMember(dimension, resultAggregationType);
		}

		// True exactly when hierarchy properties are set; check this before using the newNode
		// overloads, which read the hierarchy from them.
		[LineNumberTable((ushort)61), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasHierarchy()
		{
			return properties.getHierarchyProperties() != null;
		}
	}
}
