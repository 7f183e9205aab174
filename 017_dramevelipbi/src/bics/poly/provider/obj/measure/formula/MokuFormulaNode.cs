/*
 * A formula measure that can also sit in a measure hierarchy. It keeps formula behaviour from its
 * base class and delegates node questions such as parent, level, children, drill state and leaf
 * status to a helper created in the constructor. Its member type is fixed to FORMULA. The
 * interface-typed getters go through forwarding members back to the typed getParent, getLevel and
 * getNodeType, and the four getPolyInfoObject views all return the base class's info object.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula
{


using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
using IProviderNode = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode;
using IProviderNodeType = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;
using Hierarchy = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy;
using IMokuHierarchy = dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy;
using IMokuLevel = dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel;
using IMokuNodeType = dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType;
using IMokuPresentation = dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation;
using IMokuMeasureNode = dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode;
using IMokuNode = dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;
using MokuNodeCommonForMeasure = dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuNodeCommonForMeasure;
using IMokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;
using List = java.util.List;
using IKVM.Attributes;
using System.ComponentModel;
using java;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode"})]
	public class MokuFormulaNode : MokuFormula, IMokuMeasureNode
	{
		// Shared node helper, assigned only in the constructor, so every node answer for this
		// formula comes from one object for its whole life.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuNodeCommonForMeasure common;

		[LineNumberTable(new byte[] {159, 162, 105, 112})]
		protected internal MokuFormulaNode(IMokuQueryView qv) : base(qv)
		{
			// The helper gets the same query view and fixed zero and null arguments rather than
			// values from the caller, so no node data is passed into this constructor.
			this.common = new MokuNodeCommonForMeasure(qv, 0, 0, null, null);
		}

		[LineNumberTable(70)]
		public virtual IMokuNodeType getNodeType()
		{
			return this.common.getNodeType();
		}

		[LineNumberTable(45)]
		public virtual IMokuMeasureNode getParent()
		{
			// The helper's parent is cast to a measure node; a null parent passes through, while a
			// parent of any other type makes the cast throw.
			return (IMokuMeasureNode) this.common.getParent();
		}

		[LineNumberTable(60)]
		public virtual IMokuLevel getLevel()
		{
			return this.common.getLevel();
		}

		[LineNumberTable(26)]
		public override IMokuPresentation getDefaultSelectionPresentation()
		{
			// Overrides the base class's version so that the default selection presentation also
			// comes from the helper.
			return this.common.getDefaultSelectionPresentation();
		}

		[LineNumberTable(65)]
		public virtual int getDisplayLevel()
		{
			return this.common.getDisplayLevel();
		}

		[LineNumberTable(30)]
		public virtual int getLevelNumber()
		{
			return this.common.getLevelNumber();
		}

		// Forwards the drill level unchanged; the declared element type of the returned list is
		// IMokuMeasureNode.
		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
		[LineNumberTable(35)]
		public virtual List getChildren(int drillLevel)
		{
			return this.common.getChildren(drillLevel);
		}

		[LineNumberTable(40)]
		public virtual bool isRootNode()
		{
			return this.common.isRootNode();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
		[LineNumberTable(50)]
		public virtual List getChildren()
		{
			return this.common.getChildren();
		}

		[LineNumberTable(55)]
		public override IMokuHierarchy getHierarchy()
		{
			return this.common.getHierarchy();
		}

		// Unlike the node methods, the member type does not come from the helper and is FORMULA
		// for every instance.
		[LineNumberTable(75)]
		public override MemberType getType()
		{
			return MemberType.FORMULA;
		}

		[LineNumberTable(80)]
		public virtual bool isLeaf()
		{
			return this.common.isLeaf();
		}

		[LineNumberTable(85)]
		public virtual Hierarchy.DrillState getDrillState()
		{
			return this.common.getDrillState();
		}

		[LineNumberTable(90)]
		public virtual bool hasParent()
		{
			return this.common.hasParent();
		}

		// This member and the next three forwarding members expose getNodeType, getParent and
		// getLevel under the provider and node return types, so each view returns the same object
		// as the typed method.
		[LineNumberTable(1), ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), NameSig("getNodeType", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;")]
		public virtual IProviderNodeType __n874e40f1dde533ea75099b91()
		{
			return this.getNodeType();
		}

		[LineNumberTable(1), ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode;")]
		public virtual IProviderNode __nc97262c1fea81f9005de3606()
		{
			return this.getParent();
		}

		[LineNumberTable(1), NameSig("getParent", "()Ldramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;"), ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IMokuNode getParentAsMokuNode()
		{
			return this.getParent();
		}

		[LineNumberTable(1), ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), NameSig("getLevel", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel;"), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel __nb354d1d44e4c676c33199c62()
		{
			return this.getLevel();
		}

		// These explicit interface implementations call the forwarding members, so changing the
		// typed getParent, getLevel or getNodeType changes every interface view at once.
		[HideFromJava]
		IProviderNode dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getParent()
		{
			return __nc97262c1fea81f9005de3606();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getLevel()
		{
			return __nb354d1d44e4c676c33199c62();
		}

		[HideFromJava]
		IProviderNodeType dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode.getNodeType()
		{
			return __n874e40f1dde533ea75099b91();
		}

		[HideFromJava]
		IMokuNode dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.INode.getParent()
		{
			return getParentAsMokuNode();
		}

		// Measure callers reach the data cell through __n0d71e9d7e5d4f9cd50745a16, which this
		// class does not declare and so inherits.
		[HideFromJava]
		dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell IMokuMeasure.getDataCell()
		{
			return this.__n0d71e9d7e5d4f9cd50745a16();
		}

		// All four getPolyInfoObject views return the same base result without a cast, so that
		// result must convert implicitly to each interface type.
		[HideFromJava]
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember.getPolyInfoObject()
		{
			return base.__nbd289438a8db7efa1be1cec8();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
		{
			return base.__nbd289438a8db7efa1be1cec8();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject()
		{
			return base.__nbd289438a8db7efa1be1cec8();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure.getPolyInfoObject()
		{
			return base.__nbd289438a8db7efa1be1cec8();
		}
	}

}
