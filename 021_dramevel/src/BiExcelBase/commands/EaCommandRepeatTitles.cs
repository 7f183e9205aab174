/*
 * Toggles the repeated-titles display property on the selected grid and, when that grid is a
 * master, on every dependent grid of its container. It does this by filling the target-model and
 * source-property lists that the inherited multi-property-change execution consumes.
 * ExecuteCommand builds a cloned boolean property holding the new value, so both lists must be
 * filled before base.ExecuteCommand runs. UpdateVisibleState mirrors the grid's current value into
 * ToggleState and disables the command for dependent grids, since a master's change already
 * reaches them.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System;
using System.Collections.Generic;

namespace BiExcelBase.commands
{
    /// <summary>
    /// Used for the repeat titles option
    /// </summary>
    [Serializable]
    public class EaCommandRepeatTitles : CrCommandMultiPropertyChange
    {
        /// <summary>
        /// Creates a new instance of the EaCommandRepeatTitles class.
        /// </summary>
        /// <param name="commandProcessor">The command processor to be used.</param>
        public EaCommandRepeatTitles(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("chk.RepeatTitlesText", "Repeat Titles");
            Init("dramevel.ip.bi.pioneer.excel.command.repeatTitles", -1, text);
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        protected override bool ExecuteCommand()
        {
            if (CommandContext == null || CommandContext.Views.Count == 0 || CommandContext.FirstView == null 
                || CommandContext.FirstView.ModelObject is EaEmpty)
            {
                return false;
            }

            var gridModel = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
            if (gridModel == null)
            {
                return false;
            }

            // Fresh lists are built on each run, so a repeated execution does not carry targets or
            // values over from a previously selected grid.
            mTargetModels = new List<ICoModel>();
            mSourceProperties = new List<CoPropertyBase>();

            mTargetModels.Add(gridModel);

            // Clone property
            var coPropertyNew = (CoPropertyBool)gridModel.DisplayRepeatedTitles.Clone();

            // When SyncWithMaster is set, the clone keeps the grid's current value instead of
            // flipping it, and the flag is cleared so the next run toggles again. Example: with
            // the current value true, sync set gives true, while no sync gives false.
            if (SyncWithMaster)
            {
                coPropertyNew.BoolValue = gridModel.DisplayRepeatedTitles.BoolValue;
                SyncWithMaster = false;
            }
            else
            {
                // Flip the header
                coPropertyNew.BoolValue = !gridModel.DisplayRepeatedTitles.BoolValue;
            }
            mSourceProperties.Add(coPropertyNew);

            // Sync in case of master
            if (gridModel.IsMaster)
            {
                foreach (EaItemGrid item in gridModel.GridContainer.Dependents)
                {
                    mTargetModels.Add(item);
                }
            }

            // The inherited execution consumes the two lists filled above; ToggleState is read
            // only afterwards so it reflects the value then held by the grid.
            var toReturn = base.ExecuteCommand();

            ToggleState = gridModel.DisplayRepeatedTitles.BoolValue;

            return toReturn;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // A missing context, no views, a null first view or an empty model object leaves the
            // command disabled and unchecked.
            if (commandContext == null || commandContext.Views.Count == 0 || commandContext.FirstView == null
                || commandContext.FirstView.ModelObject is CrEmpty)
            {
                ToggleState = false;
                Enabled = false;
                return;
            }

            var gridModel = CrTypes.Instance.TryGetModelItemGrid(commandContext.FirstView.ModelObject);
            if (gridModel == null)
            {
                ToggleState = false;
                Enabled = false;
                return;
            }
          
            //switch on anyway in edit selection mode
            Enabled = true;

            ToggleState = gridModel.DisplayRepeatedTitles.BoolValue;
            // Dependent grids show their current state but cannot toggle it themselves; executing
            // on their master adds them as targets.
            if (gridModel.IsDependent)
            {
                Enabled = false;
            }
        }
    }
}
