/*
 * Adds parent and child links to the abstract hierarchy node scaffold. Each node keeps the parent
 * given at construction, an internal id, and a mutable list of children that starts empty.
 * Subclasses fill in the level, the level number and the leaf test, and this class derives the
 * root test, hierarchy, default selection presentation and drill state from those. Drill state is
 * worked out from isLeaf first and then from whether the child list is empty.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
    [IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuNode;>Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/AbstractMokuNodeCommonScaffold<TT;>;")]
    public abstract class AbstractMokuNodeCommon : dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.AbstractMokuNodeCommonScaffold
    {
        /// <summary>
        /// getChildren() returns this same list, not a copy. Callers that add to the result change
        /// the node's children.
        /// </summary>
        internal java.util.List childNodes;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("TT;")]
        private dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode parent;

        internal string nodeInternalId;

        [IKVM.Attributes.Signature("(I)Ljava/util/List<TT;>;")]
        public abstract java.util.List getChildren(int i);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(32)]
        public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation() {
            return getHierarchy().getDefaultSelectionPresentation();
        }

        /// <summary>
        /// Reads the parent field directly instead of calling getParent, so a subclass that
        /// overrides getParent does not change the root test. A node built with a null parent is a
        /// root.
        /// </summary>
        public override bool isRootNode() {
            if (parent == null)
            {
                return true;
            }
            return false;
        }

        [IKVM.Attributes.Signature("()TT;")]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode getParent() {
            return parent;
        }

        [IKVM.Attributes.HideFromJava]
        public override dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode __nc97262c1fea81f9005de3606() {
            return getParent();
        }

        [IKVM.Attributes.Signature("()Ljava/util/List<TT;>;")]
        public virtual java.util.List getChildren() {
            dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.AbstractMokuNodeCommon abstractMokuNodeCommon = this;
            java.util.List result = abstractMokuNodeCommon.children;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(27)]
        public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy() {
            return this.getLevel().getHierarchy();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {0, 107, 134, 112, 134})]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState() {
            // isLeaf is checked before the child list. A subclass whose isLeaf is
            // getChildren().isEmpty(), as in MokuNodeCommonForMeasure, returns LEAF for an empty
            // list and EXPANDED otherwise.
            if (isLeaf())
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
            }
            if (getChildren().isEmpty())
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED;
            }
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
        }
        
        protected internal java.util.List children {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Signature("Ljava/util/List<TT;>;")]
            get {
                return childNodes;
            }
            // The setter is internal, so code outside this assembly can read the list through the
            // protected getter but cannot swap it.
            internal set {
                childNodes = value;
            }
        }
        
        protected internal string internalId {
            [IKVM.Attributes.HideFromJava]
            get {
                return nodeInternalId;
            }
            internal set {
                nodeInternalId = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(TT;Ljava/lang/String;)V")]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 160, 232, 60, 235, 69, 103, 103})]
        public AbstractMokuNodeCommon(dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode parent, string internalId) {
            // The base constructor runs before any subclass constructor body, so the list already
            // exists there and subclasses can add children right away.
            childNodes = new java.util.LinkedList();
            this.parent = (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode) parent;
            nodeInternalId = internalId;
        }
    }
}
