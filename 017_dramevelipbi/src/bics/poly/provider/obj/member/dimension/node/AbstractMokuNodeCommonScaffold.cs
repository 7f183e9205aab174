/*
 * Defines the abstract base for hierarchy nodes, leaving the level number, level, display level,
 * node type, leaf test and parent accessor to subclasses. The concrete methods chain through
 * those: getHierarchy asks the level for its hierarchy, and both the default selection
 * presentation and the drillable come from that hierarchy. The root and parent tests go through
 * __nc97262c1fea81f9005de3606, and the member type is chosen from isLeaf.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
    [IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuNode;>Ljava/lang/Object;")]
    public abstract class AbstractMokuNodeCommonScaffold : java.lang.Object
    {
        public abstract int getLevelNumber();
        
        // Erased form of getParent. Subclasses that bind T declare getParent with the narrower
        // node type and route this bridge to it.
        [IKVM.Attributes.Signature("()TT;")]
        [IKVM.Attributes.NameSig("getParent", "()Ldramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;")]
        public abstract dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode __nc97262c1fea81f9005de3606();
        
        public abstract dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel getLevel();

        public abstract int getDisplayLevel();

        public abstract dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType();

        public abstract bool isLeaf();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(29)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation() {
            return getHierarchy().getDefaultSelectionPresentation();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(33)]
        public virtual bool isRootNode() {
            if (__nc97262c1fea81f9005de3606() == null)
            {
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(25)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy() {
            return getLevel().getHierarchy();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 183, 107, 134})]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType() {
            // Leaves are reported as MEMBER and every other node as HIERARCHY_NODE. The result
            // follows isLeaf each time it is called, so it changes whenever isLeaf changes.
            if (isLeaf())
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
            }
            return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 190, 107, 130, 108, 130})]
        public virtual bool hasParent() {
            // A node counts as having a parent when the parent link is set or when its level
            // number is above 0. For example, a node with a null parent at level number 2 gives
            // true here, while isRootNode also gives true.
            if (__nc97262c1fea81f9005de3606() != null || getLevelNumber() > 0)
            {
                return true;
            }
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(10)]
        public AbstractMokuNodeCommonScaffold() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(37)]
        protected internal virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getDrillable() {
            // Each call walks from the level to the hierarchy to the drillable afresh. Nothing is
            // cached in this class.
            return getHierarchy().getDrillable();
        }
    }
}
