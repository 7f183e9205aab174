/*
 * Represents a dimension member node that holds a fixed node type and lets that type answer the
 * parent and level questions before the lazy base class does. A node type that is a level numbered
 * 0 marks a top node, so no parent is reported for it.
 */
using System.Linq.Expressions;

using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.util;


namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal
{
    public class MokuNodeCommonForDimensionMemberLazyHasNodeType : MokuNodeCommonForDimensionMemberLazyHasLeaf
    {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private IMokuNodeType nodeType;

        /// <summary>
        /// The hierarchy is taken from the node type, so nodeType must not be null.
        /// </summary>
        public MokuNodeCommonForDimensionMemberLazyHasNodeType(dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableNode upgradableNode, bool isLeaf, IMokuNodeType nodeType) : base(upgradableNode, isLeaf, nodeType.getHierarchy())
        {
            this.nodeType = nodeType;
        }


        public override IMokuDimensionMemberNode getParent()
        {
            // Level 0 skips the base lookup; a level numbered 2, or any node type that is not a
            // level, falls through to base.getParent().
            if (nodeType is IMokuLevel && ((IMokuLevel)nodeType).getLevelNumber() == 0)
            {
                return null;
            }

            return base.getParent();
        }

        public override IMokuNodeType getNodeType()
        {
            return nodeType;
        }

        public override IMokuLevel getLevel()
        {
            if (nodeType is IMokuLevel)
            {
                return (IMokuLevel)nodeType;
            }
            return base.getLevel();
        }

        public override bool hasParent()
        {
            // Goes through getParent, so a level-0 node reports false even where the base class
            // would find a parent.
            if (getParent() != null)
            {
                return true;
            }
            return false;
        }
    }
}
