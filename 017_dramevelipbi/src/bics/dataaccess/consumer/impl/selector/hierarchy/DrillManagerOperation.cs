/*
 * Mutable holder for one drill operation: the node it applies to, the drill state and a number of
 * levels. The fields are internal, so code in the same assembly can set them directly instead of
 * through the setters. Until they are set, levels is 0 and the other two fields keep their default
 * values.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    [Modifiers(Modifiers.Super)]
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerOperationInternal" })]
    internal sealed class DrillManagerOperation : java.lang.Object, IDrillManagerOperationInternal
    {
        internal IDrillManagerNodeInternal node;

        internal dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState;

        // Stored as given, because neither setLevels nor the field applies any range check.
        internal int levels;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(5)]
        internal DrillManagerOperation()
        {
        }

        public IDrillManagerNodeInternal getNode()
        {
            return node;
        }

        public dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
        {
            return drillState;
        }

        public int getLevels()
        {
            return levels;
        }

        public void setNode(IDrillManagerNodeInternal node)
        {
            this.node = node;
        }

        public void setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState)
        {
            this.drillState = drillState;
        }

        public void setLevels(int levels)
        {
            this.levels = levels;
        }
    }
}
