/*
 * Adapts a parent-child hierarchy of a dimension to the provider hierarchy interfaces. Most
 * hierarchy behaviour comes from the abstract dimension hierarchy base. Node types and levels are
 * delegated to a single MokuHierarchyParentChildCommon, built in the constructor around the query
 * view, this hierarchy and the level candidates. The kind is fixed: parent-child always answers
 * true and modelled always answers false.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
	using global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
	using global::dramevel.ip.bi.bics.poly.provider.qv;
	using global::dramevel.ip.bi.bics.poly.provider.type;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchyParentChild" })]
	public class MokuHierarchyParentChildForDimension : AbstractMokuHierarchyForDimension, IMokuHierarchyParentChild, IMokuHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, IMokuMemberAccessor, IMokuPresentable, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy, global::dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyAncestorsPathSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyMemberAccessSupport
	{
		// Shared parent-child logic owned by this hierarchy. It is assigned only after the base
		// constructor returns, so it is still null while the base is being constructed.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuHierarchyParentChildCommon common;

		// The level candidates go only to the common helper, never to the base; all other
		// arguments pass to the base unchanged.
		[LineNumberTable(new byte[] { 159, 157, 113, 111 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;Ljava/lang/String;Ljava/lang/String;ILjava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelCandidate;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;)V")]
		public MokuHierarchyParentChildForDimension(IMokuQueryView qv, string id, string text, int initialDrillLevel, global::java.util.List hierarchyLevels, global::java.util.List presentations, MokuPresentationType defaultTextPresentationType)
			: base(qv, id, text, initialDrillLevel, presentations, defaultTextPresentationType)
		{
			this.common = new MokuHierarchyParentChildCommon(qv, (IMokuHierarchyParentChild)(object)this, hierarchyLevels);
		}

		// Explicit IProviderHierarchy.getLevel passes the index unchanged to
		// __nb354d1d44e4c676c33199c62.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy.getLevel(int levelIndex)
		{
			return this.__nb354d1d44e4c676c33199c62(levelIndex);
		}

		// Node type with no name given, answered entirely by the common helper.
		[LineNumberTable(20), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuNodeType getNodeType()
		{
			return this.common.getNodeType();
		}

		// Lookup by name goes to the common helper instead of the base implementation it
		// overrides.
		[LineNumberTable(25), MethodImpl(MethodImplOptions.NoInlining)]
		public override IProviderNodeType getNodeType(string name)
		{
			return this.common.getNodeType(name);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNodeType;>;")]
		[LineNumberTable(30), MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.List getNodeTypes()
		{
			// The list comes from the common helper as returned, with no filtering here.
			return this.common.getNodeTypes();
		}

		// Always true, since this class is the parent-child variant.
		public override bool isParentChild()
		{
			return true;
		}

		// Always false, whatever levels were passed in.
		public override bool isModelled()
		{
			return false;
		}

		// Levels come from the common helper, which was built from the hierarchyLevels list given
		// to the constructor.
		[LineNumberTable(45), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLevel;>;")]
		protected internal override global::java.util.List getMokuLevels()
		{
			return this.common.getMokuLevels();
		}
	}
}
