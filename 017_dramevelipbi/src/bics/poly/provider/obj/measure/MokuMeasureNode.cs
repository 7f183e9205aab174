/*
 * Gives a measure the behaviour of a hierarchy node. Measure data such as key, text, value type,
 * aggregation and unit goes to the MokuMeasureNotBlended base. Level, parent, children, drill
 * state, node type, hierarchy and default presentation are answered by one
 * MokuNodeCommonForMeasure built in the constructor. Several interfaces ask for the same thing
 * under different return types. Explicit implementations forward those calls to bridge methods or
 * inherited members, so each interface view returns the object the typed public method returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode" })]
	public class MokuMeasureNode : MokuMeasureNotBlended, IMokuMeasureNode
	{
		// Created once in the constructor and never reassigned. Nearly every node question below
		// is delegated to it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuNodeCommonForMeasure common;

		
		[LineNumberTable(new byte[]
		{
			159, 164, 117, 116
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuMeasureNode(MokuQueryView queryView, string key, string displayKey, string text, string internalId, MokuValueType valueType, MokuAggregationType measureAggregationType, IMokuUnitDefinition unit, MokuMeasureNode parent, int level, int displayLevel) : base(queryView, key, displayKey, text, internalId, valueType, measureAggregationType, unit)
		{
			// Runs after the base constructor, and internalId goes to both the base and the
			// helper. The artificial result subclass, for example, passes a null parent and 0 for
			// both level and display level.
			this.common = new MokuNodeCommonForMeasure(queryView, level, displayLevel, parent, internalId);
		}

		
		[LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getLevelNumber()
		{
			return this.common.getLevelNumber();
		}

		
		// Replaces the base class's presentation choice with the one the node helper gives.
		[LineNumberTable(32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMokuPresentation getDefaultSelectionPresentation()
		{
			return this.common.getDefaultSelectionPresentation();
		}

		
		// Both getChildren overloads hand back the helper's list as it is. The Signature attribute
		// types it as a list of IMokuMeasureNode.
		[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
		public virtual java.util.List getChildren(int drillLevel)
		{
			return this.common.getChildren(drillLevel);
		}

		
		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isRootNode()
		{
			return this.common.isRootNode();
		}

		
		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuMeasureNode getParent()
		{
			// The helper's parent is cast to IMokuMeasureNode. A null parent passes through as
			// null, while an object of another type would throw InvalidCastException. The
			// constructor only accepts a MokuMeasureNode as parent.
			return (IMokuMeasureNode)this.common.getParent();
		}

		
		[LineNumberTable(52)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
		public virtual java.util.List getChildren()
		{
			return this.common.getChildren();
		}

		
		[LineNumberTable(57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMokuHierarchy getHierarchy()
		{
			return this.common.getHierarchy();
		}

		
		[LineNumberTable(62)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuLevel getLevel()
		{
			return this.common.getLevel();
		}

		
		[LineNumberTable(67)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDisplayLevel()
		{
			return this.common.getDisplayLevel();
		}

		
		[LineNumberTable(72)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuNodeType getNodeType()
		{
			return this.common.getNodeType();
		}

		
		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MemberType getType()
		{
			// Delegated to the helper here. The artificial result subclass overrides this and
			// always reports RESULT.
			return this.common.getType();
		}

		
		[LineNumberTable(82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isLeaf()
		{
			return this.common.isLeaf();
		}

		
		[LineNumberTable(87)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Hierarchy.DrillState getDrillState()
		{
			return this.common.getDrillState();
		}

		
		[LineNumberTable(92)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasParent()
		{
			return this.common.hasParent();
		}

        // Each explicit IProviderNode member goes through a public bridge method that calls the
        // typed method. Callers through that interface therefore get the same parent, level and
        // node type as direct callers.
        [HideFromJava]
        IProviderNode IProviderNode.getParent()
        {
            return this.getParentAsProviderNode();
        }

        [HideFromJava]
        IProviderLevel IProviderNode.getLevel()
        {
            return this.getLevelAsProviderLevel();
        }

        [HideFromJava]
        IProviderNodeType IProviderNode.getNodeType()
        {
            return this.getNodeTypeAsProviderNodeType();
        }

        [HideFromJava]
        IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
        {
            // The info object comes from the inherited __n39dcf82789b5465d2b75d667, as it does in
            // the artificial result subclass.
            return this.__n39dcf82789b5465d2b75d667();
        }

        [HideFromJava]
        IMokuNode INode.getParent()
        {
            // INode asks for the parent as IMokuNode and gets it through the same chain via
            // getParentAsMokuNode.
            return this.getParentAsMokuNode();
        }

        // The four getPolyInfoObject views (filterable, plain, drillable and measure member) all
        // return the inherited __nbd289438a8db7efa1be1cec8, under the return type each interface
        // asks for.
        [HideFromJava]
        IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
        {
            return this.__nbd289438a8db7efa1be1cec8();
        }

        [HideFromJava]
        IPolyInfoObject IPolyMember.getPolyInfoObject()
        {
            return this.__nbd289438a8db7efa1be1cec8();
        }

        [HideFromJava]
        IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
        {
            return this.__nbd289438a8db7efa1be1cec8();
        }

        [HideFromJava]
        IPolyMeasureStructure IPolyMeasure.getPolyInfoObject()
        {
            return this.__nbd289438a8db7efa1be1cec8();
        }

        // These bridge methods are hidden from editors, and NameSig names the getLevel,
        // getNodeType or getParent form each one stands for. Each only returns the typed method's
        // result, widened to the interface type. Removing one would break the explicit interface
        // member that calls it.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getLevel", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel;")]
        public virtual IProviderLevel getLevelAsProviderLevel()
        {
            return this.getLevel();
        }

        [NameSig("getNodeType", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderNodeType getNodeTypeAsProviderNodeType()
        {
            return this.getNodeType();
        }

        [NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderNode getParentAsProviderNode()
        {
            return this.getParent();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getParent", "()Ldramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;")]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuNode getParentAsMokuNode()
        {
            return this.getParent();
        }
	}
}
