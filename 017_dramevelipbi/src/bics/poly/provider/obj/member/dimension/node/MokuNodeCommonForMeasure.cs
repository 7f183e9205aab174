/*
 * Implements the hierarchy node used for the measure structure of a query view. It stores a level
 * number, a display level and the query view the node belongs to. Its level and node type are
 * looked up through the query view's measure structure on each call. A node counts as a leaf
 * exactly when its child list is empty.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
    [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/AbstractMokuNodeCommon<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
    public class MokuNodeCommonForMeasure : dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.AbstractMokuNodeCommon
    {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv;
        
        /// <summary>
        /// Passed as it is to the measure hierarchy's getLevel. hasParent in the base treats any
        /// value above 0 as having a parent.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int levelNumber;
        
        /// <summary>
        /// Kept separate from levelNumber and returned unchanged by getDisplayLevel. Nothing in
        /// this class relates the two.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int displayLevel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 160, 108, 103, 103, 103})]
        public MokuNodeCommonForMeasure(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, int levelNumber, int displayLevel, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode parent, string internalId) : 
                base(parent, internalId) {
            this.qv = qv;
            this.levelNumber = levelNumber;
            this.displayLevel = displayLevel;
        }

        public override int getLevelNumber() {
            return levelNumber;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {1, 103, 136, 103, 135})]
        [IKVM.Attributes.Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
        public override java.util.List getChildren(int drillLevel) {
            dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuNodeCommonForMeasure mokuNodeCommonForMeasure = this;
            // A drill level below 1 asks for no descendants and gets an immutable empty list
            // rather than the node's own list.
            if (drillLevel < 1)
            {
                return java.util.Collections.emptyList();
            }
            // Level 1 returns the live child list, the same one that getChildren() returns.
            if (drillLevel == 1)
            {
                return mokuNodeCommonForMeasure.children;
            }
            throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException("Not yet implemented!"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(36)]
        public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel getLevel() {
            // Resolved through the query view on each call rather than stored. The level therefore
            // follows whatever the measure hierarchy returns for levelNumber at that time.
            return this.qv.getMeasureStructure().getHierarchy().getLevel(levelNumber);
        }

        public override int getDisplayLevel() {
            return displayLevel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(26)]
        public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType() {
            return this.getLevel().getNodeType();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(31)]
        public override bool isLeaf() {
            // Because this test uses the child list, a node built with no children is a leaf until
            // children are added. At that point getType in the base switches from MEMBER to
            // HIERARCHY_NODE.
            return getChildren().isEmpty();
        }
    }
}
