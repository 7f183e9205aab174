/*
 * Detaches one dependent grid from the container it shares an axis with, as a reversible command.
 * ExecuteCommand finds the grid either through DependentKey or from the current view. It records
 * the container and master keys, lets the base class prepare its undo data, unlocks the grid's
 * dimension synchronisations and then calls the base UnshareAxis. Undo and Redo reuse the base
 * class's Redo and Undo in swapped roles. Around those calls they lock or unlock the
 * synchronisations kept in _unlockedDimensionSyncs.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;


namespace dramevel.ip.bi.pioneer.excel.commands.SharedAxis
{
    [System.Serializable]
    public class EaCommandRemoveDependent : EaCommandShareDependent
	{
        /// <summary>
        /// Dimension synchronisations unlocked by ExecuteCommand. They are serialized with the
        /// command so that Undo can lock them again and Redo can unlock them again. The field stays
        /// null if execution stopped before the unlocking step.
        /// </summary>
        private List<CrDimensionSyncCharacteristic> _unlockedDimensionSyncs;

        /// <summary>
        /// Container of the grid being removed, set during ExecuteCommand. It is excluded from
        /// serialization, so a deserialized copy has it null.
        /// </summary>
        [System.NonSerialized]
        private EaItemGridContainer container;

		/// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="commandProcessor">Parent command processor</param>
        public EaCommandRemoveDependent(CoCommandProcessor commandProcessor) : base(commandProcessor) {}

        /// <summary>
        /// Constructor for Initializer class.
        /// </summary>
        /// <param name="command">CloneCommand</param>
        public EaCommandRemoveDependent(CoCommandBase command) : base(command) {}

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            var textLocalized = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.UnshareAxis", "Ungroup Crosstab");
            // EaCommandShareAxisValueList passes this command name to GetCommandClone when the
            // user picks a grid that is already dependent.
            Init("dramevel.ip.bi.pioneer.core.commands.SharedAxis.UnshareSingelSlave", -1, textLocalized);
        }

        /// <summary>
        /// Removes a dependent grid from its expanding axis in the associated container.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            EaItemGrid item;

            // An empty key makes the command act on the grid under the current view. A set key
            // comes from a caller such as EaCommandShareAxisValueList, which fills DependentKey
            // before running this as an inner command.
            if (string.IsNullOrEmpty(_dependentKey))
            {
                item = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
            }
            else
            {
                item = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_dependentKey) as EaItemGrid;
            }

            if (item == null)
            {
                return false;
            }

            container = item.GridContainer;

            if (container == null)
            {
                return false;
            }

            // Only a grid that is currently a dependent can be removed. A master or ungrouped grid
            // ends the command with false and nothing changed.
            if (!item.IsDependent)
            {
                return false;
            }

            // Keys are stored rather than objects so that Undo can look up the master again
            // through the item manager.
            _containerKey = container.Key.StringValue;
            _masterKey = container.Master.Key.StringValue;
            _undoText = CoLanguageOptions.GetLocalizedText("cmd.AxisSharing.UnshareAxis", "Ungroup Crosstab") + " '" + item.Key.StringValue + "'";

            bool result;

            // PrepareUndo runs before any change. If it fails, the command returns false without
            // unlocking or unsharing anything.
            if (PrepareUndo(item))
            {
                container.UnlockDimensionSynchronizationRelationships(new List<EaItemGrid>() { item });
                // The unlocked set is read back right after unlocking, so Undo and Redo toggle
                // exactly these synchronisations.
                _unlockedDimensionSyncs = container.UnlockedDimensionSyncs;
                // In compact display, this grid's rows-axis dimension link relationships are
                // removed before the axis is unshared.
                if (container.Master.DataProvider.CrQueryView.IsCompactDisplayActive())
                {
                    container.RemoveDimensionLinkRelationships(item, CrQvAxis.AxisEnum.ROWS);
                }
                result = UnshareAxis(item, false);
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Updates the visibility state of the command.
        /// </summary>
        /// <param name="commandContext">Current command context.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
			bool enabled = false;

            // The command is enabled only when the action is allowed and the selection is not a
            // virtual cell. The selection must also belong to a grid that is currently dependent
            // and whose data provider has finished assignment. Both visibility flags follow the
            // enabled state.
            if (ProtectionCheck.Instance.IsActionAllowed())
            {
                if (commandContext != null)
                {
                    if (commandContext.FirstView != null)
                    {
                        var cell = EaTypes.Instance.TryGetGridCell(commandContext.FirstView.ModelObject);

                        if (cell == null || !cell.IsVirtual)
                        {
                            var item = EaTypes.Instance.TryGetEaItemGrid(commandContext.FirstView.ModelObject);

                            if (item != null && item.DataProvider != null)
                            {
                                if (item.DataProvider.AssignedFinished)
                                {
                                    if (item.IsDependent)
                                    {
                                        enabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

			this.Enabled = enabled;
            this.VisibleInContextMenu = Enabled;
            this.Visible = Enabled;
        }

        /// <summary>
        /// Restores the old state of the application
        /// </summary>
        /// <returns>True, if the undo is done, false if not.</returns>
        public override bool Undo()
        {
            // Undoing a removal first locks the synchronisations again. It then shows every
            // dependent of the master's container and the removed grid, and finally re-applies the
            // share.
            if (_unlockedDimensionSyncs != null && _unlockedDimensionSyncs.Count > 0)
            {
                foreach (CrDimensionSyncCharacteristic dimSync in _unlockedDimensionSyncs)
                {
                    dimSync.IsLocked = true;
                }
            }

            EaItemGrid item = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_dependentKey) as EaItemGrid;

            EaItemGrid master = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(_masterKey) as EaItemGrid;
            if (master != null)
            {
                EaItemGridContainer container = master.GridContainer;
                if (container != null)
                {
                    foreach (EaItemGrid dependent in container.Dependents)
                    {
                        dependent.Invisible = false;
                    }
                }
            }

            if (item != null)
            {
                item.Invisible = false;
            }

            // The roles are swapped: undoing this removal is the base share command's Redo, and
            // Redo below uses the base Undo.
            return base.Redo();
        }

        /// <summary>
        /// Performs the redo for this command.
        /// </summary>
        /// <returns>True, if the redo is done, false if not.</returns>
        public override bool Redo()
        {
            // Synchronisations are unlocked only if the base Undo succeeded, so a failed redo
            // leaves them locked as Undo left them.
            bool result = base.Undo();

			if (result == true)
            {
                if (_unlockedDimensionSyncs != null && _unlockedDimensionSyncs.Count > 0)
                {
                    foreach (CrDimensionSyncCharacteristic dimSync in _unlockedDimensionSyncs)
                    {
                        dimSync.IsLocked = false;
                    }
                }
            }

            return result;
        }
    }
}
