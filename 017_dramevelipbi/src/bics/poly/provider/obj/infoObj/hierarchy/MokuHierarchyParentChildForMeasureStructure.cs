/*
 * Presents the query view's measure structure as a flat parent-child hierarchy. Member lookups go
 * through getDrillable, which fetches the measure structure from qv on each call and casts it to
 * MokuMeasureStructureWithHierarchy. Node types and levels come from a
 * MokuHierarchyParentChildCommon built in the constructor. Every node query returns the members at
 * level 0, whatever node or drill level is asked for, and no node has a parent. Requests for new
 * member reads are refused with UnsupportedOperationException.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;
using IKVM.Attributes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
    /// <summary>
    /// Reports itself as parent-child but not modelled. The interface members at the end route the
    /// IMokuHierarchy and IProviderHierarchy forms of getDrillable and getLevel to methods on this
    /// class.
    /// </summary>
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchyParentChild"})]
    public class MokuHierarchyParentChildForMeasureStructure : AbstractMokuHierarchy, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchyParentChild
    {
        // Assigned once in the constructor, after the base constructor has run. It is built from
        // qv, this hierarchy and the hierarchyLevels list, and it serves getNodeType, getNodeTypes
        // and getMokuLevels.
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private MokuHierarchyParentChildCommon common;

        // hierarchyLevels is not passed to the base class; only the common helper receives it,
        // together with qv and this object.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;Ljava/lang/String;Ljava/lang/String;ILjava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelCandidate;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;)V")]
        [LineNumberTable(new byte[] {
                    159, 166, 113, 111})]
        public MokuHierarchyParentChildForMeasureStructure(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, string id, string text, int initialDrillLevel, java.util.List hierarchyLevels, java.util.List presentations, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType)
            :
            base(qv, id, text, initialDrillLevel, presentations, defaultTextPresentationType)
        {
            this.common = new dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyParentChildCommon(qv, this, hierarchyLevels);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        [LineNumberTable(86)]
        public override java.util.List getMembers()
        {
            // Returns every member of the measure structure, not only the nodes. The cast to
            // AbstractMokuMeasureStructure throws InvalidCastException if the drillable is of
            // another type.
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.structure.AbstractMokuMeasureStructure)this.getDrillable()).getMembers();
        }

        // Builds a new list on each call by filtering getMembers(). Example: members A (a node at
        // level 0), B (a node at level 1) and C (a plain measure) give [A]. With no members the
        // result is an empty list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 177, 102, 125, 127, 1, 13, 232, 69})]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
        public override java.util.List getRootNodes()
        {
            java.util.ArrayList arrayList = new java.util.ArrayList();
            java.util.Iterator iterator = this.getMembers().iterator();
            while (iterator.hasNext())
            {
                global::dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure = (global::dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure)iterator.next();
                // The type test comes first, so getLevel is called only on nodes and a plain
                // measure never reaches it.
                if (measure is dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode
                    && 0 == ((dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode)measure).getLevel().getLevelNumber())
                    ((java.util.List)arrayList).add((dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode)measure);
            }
            return (java.util.List)arrayList;
        }

        // Nothing is cached. Each call asks qv for its measure structure, so a change in what qv
        // returns is picked up on the next call. The cast throws if that structure is not a
        // MokuMeasureStructureWithHierarchy.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(30)]
        public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy getDrillable()
        {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.structure.MokuMeasureStructureWithHierarchy)this.qv.getMeasureStructure());
        }

        // drillLevel is ignored. Any value, including 0 or a negative number, yields the level-0
        // nodes, which keeps the hierarchy one level deep.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
        [LineNumberTable(46)]
        public override java.util.List getNodes(int drillLevel)
        {
            return this.getRootNodes();
        }

        // nodeId and drillLevel are ignored, so the children of any node, known or not, are the
        // same list that getRootNodes returns.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
        [LineNumberTable(51)]
        public override java.util.List getChildren(string nodeId, int drillLevel)
        {
            return this.getRootNodes();
        }

        public override bool isParentChild()
        {
            return true;
        }

        public override bool isModelled()
        {
            return false;
        }

        // Member requests cannot be built for this hierarchy. Reads must go through the getMembers
        // overloads, which use the measure structure.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(66)]
        public override dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder newRequest()
        {
            throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException());
        }

        protected internal override global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode fetchNodeParent(global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode node)
        {
            // The hierarchy is flat, so no node has a parent and code that climbs parents
            // will stop at once.
            return null;
        }

        // Resolves the name through the drillable's own lookup, called via the interface without a
        // cast.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(76)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(string name)
        {
            return this.getDrillable().getMember(name);
        }

        // This overload casts the drillable to AbstractMokuInfoObject, not to
        // AbstractMokuMeasureStructure as getMembers() does, and passes the name list through
        // unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        [LineNumberTable(81)]
        public override java.util.List getMembers(java.util.List names)
        {
            return ((dramevel.ip.bi.bics.poly.provider.obj.infoObj.AbstractMokuInfoObject)this.getDrillable()).getMembers(names);
        }

        // maxMembers is passed on unchanged, so the measure structure decides how a zero or
        // negative limit is handled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        [LineNumberTable(91)]
        public override java.util.List getMembers(int maxMembers)
        {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.structure.AbstractMokuMeasureStructure)this.getDrillable()).getMembers(maxMembers);
        }

        // The selection is applied by the measure structure; nothing is filtered here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        [LineNumberTable(96)]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection)
        {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.structure.AbstractMokuMeasureStructure)this.getDrillable()).getMembers(selection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        [LineNumberTable(101)]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers)
        {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.structure.AbstractMokuMeasureStructure)this.getDrillable()).getMembers(selection, maxMembers);
        }

        // Calls the interface method on the drillable, as getMember does, while the overload below
        // that adds a limit casts the drillable to AbstractMokuInfoObject.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        [LineNumberTable(106)]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection)
        {
            return this.getDrillable().getMembers(spaceRestriction, searchSelection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(111)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers)
        {
            return ((dramevel.ip.bi.bics.poly.provider.obj.infoObj.AbstractMokuInfoObject)this.getDrillable()).getMembers(spaceRestriction, searchSelection, maxMembers);
        }

        // Node-type and level data all come from common, so this method and the three below depend
        // only on what common was built with.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(117)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType()
        {
            return this.common.getNodeType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(122)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType getNodeType(string name)
        {
            return this.common.getNodeType(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(127)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNodeType;>;")]
        public override java.util.List getNodeTypes()
        {
            return this.common.getNodeTypes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(132)]
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLevel;>;")]
        protected internal override java.util.List getMokuLevels()
        {
            return this.common.getMokuLevels();
        }

        // A further public route to getDrillable, hidden from editor listings by
        // EditorBrowsable(Never). It returns what getDrillable returns.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getDrillable", "()Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy;")]
        [LineNumberTable(1)]
        [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy __nddb2325ceddd51a803d69681()
        {
            return this.getDrillable();
        }

        // IMokuHierarchy.getDrillable goes through __nddb2325ceddd51a803d69681 to the public
        // getDrillable, so all three routes perform the same lookup on qv.
        [HideFromJava]
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy.getDrillable()
        {
            return this.__nddb2325ceddd51a803d69681();
        }

        // IProviderHierarchy.getLevel passes the index unchanged to __nb354d1d44e4c676c33199c62.
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy.getLevel(int i)
        {
            return this.__nb354d1d44e4c676c33199c62(i);
        }
    }
}
