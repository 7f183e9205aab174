/*
 * Undo and redo record for a grouping change on a characteristic that also cleans up transient
 * hierarchies. Before the base Undo or Redo runs, it captures a transient hierarchy recreated from
 * the characteristic's hierarchy, provided one is assigned and transient. After the base call, it
 * deletes that captured hierarchy unless the characteristic now has a transient hierarchy with the
 * same name. Instances come only from CreateFromReferenceKey, because the constructor is private.
 */
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.core.commands;

namespace dramevel.ip.bi.pioneer.core.grouping
{
    [System.Serializable]
    public class GroupingUndoQueryViewStateChange : CrUndoQueryViewStateChange
    {
        public IQvCharacteristic Characteristic { get; set; }

        private GroupingUndoQueryViewStateChange(string iQueryViewRefKey, IQvCharacteristic iCharacteristic)
            : base(iQueryViewRefKey)
        {
            Characteristic = iCharacteristic;
        }

        public static GroupingUndoQueryViewStateChange CreateFromReferenceKey(string iQueryViewRefKey, IQvCharacteristic iCharacteristic)
        {
            return new GroupingUndoQueryViewStateChange(iQueryViewRefKey, iCharacteristic);
        }

        public bool Undo()
        {
            // Captured before base.Undo so that the hierarchy active before the state change is
            // still known for the cleanup afterwards.
            var transientHierarchy = GetActiveTransientHierarchy();

            var res = base.Undo();

            RemoveOldTransientHierarchy(transientHierarchy);

            return res;
        }

        public bool Redo()
        {
            // Same capture-then-cleanup order as Undo, for the same reason.
            ITransientHierarchy transientHierarchy = GetActiveTransientHierarchy();

            var res = base.Redo();

            RemoveOldTransientHierarchy(transientHierarchy);

            return res;
        }

        /// <summary>
        /// Returns null when no hierarchy is assigned or the assigned one is not transient;
        /// otherwise it recreates a transient hierarchy from the assigned one.
        /// </summary>
        private ITransientHierarchy GetActiveTransientHierarchy()
        {
            ITransientHierarchy transientHierarchy = null;
            if (Characteristic.isHierarchyAssigned())
            {
                var isTransient = Characteristic.getHierarchy().isTransient();
                if (isTransient)
                    transientHierarchy =
                        RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy(
                                                               Characteristic.getHierarchy());
            }
            return transientHierarchy;
        }

        private void RemoveOldTransientHierarchy(ITransientHierarchy transientHierarchy)
        {
            if (transientHierarchy != null)
            {
                var currentTransientHierarchy = GetActiveTransientHierarchy();
                // Names are compared ordinally. E.g. if G1 was captured and G1 is still active, it
                // is kept; if G2 or nothing is active, G1 is deleted.
                if (currentTransientHierarchy == null || !currentTransientHierarchy.getName().Equals(transientHierarchy.getName()))
                    Characteristic.deleteTransientHierarchy(transientHierarchy);
            }
        }
    }
}
