/*
 * Toggles whether a grid shows scaling factors in its header, as an undoable change built on the
 * multi-property change command. ExecuteCommand makes the single selected grid the only target and
 * a flipped clone of its DisplayScalingUnitsInHeader property the only source. It then lets the
 * base command apply and record the change, so undo and redo reuse the base replay.
 * UpdateVisibleState mirrors the current flag in the toggle state and icon.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandToggleScalingInHeader : CrCommandMultiPropertyChange
    {
        public CrCommandToggleScalingInHeader(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {

        }

        protected override void Init()
        {
            String commandName = CoLanguageOptions.GetLocalizedText("cmd.ScalingFactor", "Show Scaling Factors");
            Init("dramevel.ip.bi.pioneer.core.command.toggleScalingInHeader", -1, commandName);
        }

        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public override String UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.ScalingFactor", "Show Scaling Factors");
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = false;

            // The command requires exactly one selected view that resolves to a CrModelItemGrid;
            // otherwise nothing changes and it returns false.
            if (null != CommandContext && null != CommandContext.FirstView && CommandContext.Views.Count == 1)
            {
                var selectedCrModelItem = CrTypes.Instance.TryGetModelItem(CommandContext.FirstView.ModelObject);
                if (selectedCrModelItem is CrModelItemGrid) //NOSONAR
                {
                    CrModelItemGrid intialModelItem = (CrModelItemGrid)selectedCrModelItem;
                    // Fresh lists replace any earlier targets and sources, so the base command
                    // applies exactly this one change. Example: if the header currently shows
                    // scaling (true), the source copy holds false; after execution the grid's flag
                    // is false, and undo writes true back.
                    mTargetModels = new List<ICoModel>();                    
                    mSourceProperties = new List<CoPropertyBase>();
                    mTargetModels.Add(intialModelItem);
                    var modelItemProp = (CoPropertyBool)((CoPropertyBase)intialModelItem.DisplayScalingUnitsInHeader).Clone();
                    modelItemProp.BoolValue = !intialModelItem.DisplayScalingUnitsInHeader.BoolValue;
                    mSourceProperties.Add(modelItemProp);

                    // The base always returns true, so a valid grid selection yields true.
                    result = base.ExecuteCommand();
                }
            }
            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            String text = CoLanguageOptions.GetLocalizedText("cmd.ScalingFactor", "Show Scaling Factors");
            int iconId = -1;
            bool toggleState = false;

            if (null != iCommandContext && null != iCommandContext.FirstView && iCommandContext.Views.Count == 1) //NOSONAR
            {
                var selectedCrModelItem = CrTypes.Instance.TryGetModelItem(iCommandContext.FirstView.ModelObject);
                if (selectedCrModelItem is CrModelItemGrid) //NOSONAR
                {
                    CrModelItemGrid intialModelItem = (CrModelItemGrid)selectedCrModelItem;
                    // A flag that is currently set gives toggle state true and icon id 100;
                    // otherwise the icon id stays -1.
                    if (intialModelItem.DisplayScalingUnitsInHeader.BoolValue)
                    {
                        iconId = 100;
                        toggleState = true;
                    }
                    // The command is enabled only once the grid's data provider reports that its
                    // query view is ready.
                    if (intialModelItem.DataProvider.IsQueryViewReady())
                    {
                        enabled = true;
                    }
                }
            }
            Enabled = enabled;
            // The command is never offered in the context menu, whatever the selection.
            VisibleInContextMenu = false;
            Text = text;
            IconId = iconId;
            ToggleState = toggleState;
        }

        /// <summary>
        /// Delegates to the base clone, which copies the source properties and the target
        /// references.
        /// </summary>
        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return base.Clone(iCommandContext);
        }
    }
}
