/*
 * Toggles the DisplayRepeatedTitles flag of the grid model behind the current view using the
 * multi-property-change base class. ExecuteCommand fills mTargetModels with the grid and
 * mSourceProperties with a cloned property holding the inverted value, then lets
 * base.ExecuteCommand apply it as an undoable change. UpdateVisibleState mirrors the grid's
 * current flag in ToggleState, and clears and disables it when no grid is in context.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandRepeatTitles : CrCommandMultiPropertyChange
    {
        public CrCommandRepeatTitles(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        protected override void Init()
        {
           string text = CoLanguageOptions.GetLocalizedText("chk.RepeatTitleText", "Repeat Titles");
            Init("dramevel.ip.bi.pioneer.core.command.repeatTitles", -1, text);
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
            this.IsTransferringPlanValues = true;
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("chk.RepeatTitlesText", "Repeat Titles");
            }
        }

        protected override bool ExecuteCommand()
        {
            // The command returns false without changing anything when there is no context, no
            // view, no first view, or only the CrEmpty placeholder model.
            if (CommandContext == null || CommandContext.Views.Count == 0 || CommandContext.FirstView == null || CommandContext.FirstView.ModelObject is CrEmpty)
            {
                return false;
            }

            var gridModel = CrTypes.Instance.TryGetModelItemGrid(CommandContext.FirstView.ModelObject);
            if (gridModel == null)
            {
                return false;
            }

            // Both lists are recreated on every run, so targets from an earlier execution never
            // carry over. Entry 0 of each list forms the pair the base class applies.
            mTargetModels = new List<ICoModel>();
            mSourceProperties = new List<CoPropertyBase>();

            mTargetModels.Add(gridModel);
            // A clone is inverted so the grid's live property stays unchanged until the base class
            // applies the new value. For example, current true gives a clone set to false.
            var value = gridModel.DisplayRepeatedTitles.Clone() as CoPropertyBool;
            value.BoolValue = !gridModel.DisplayRepeatedTitles.BoolValue;
            mSourceProperties.Add(value);

            bool returnValue = base.ExecuteCommand();
            // ToggleState is read from the grid after the base call returns, so it shows whatever
            // value the grid holds by then (false in that example).
            this.ToggleState = gridModel.DisplayRepeatedTitles.BoolValue;
            return returnValue;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Uses the same guard as ExecuteCommand, but here it disables the command and clears
            // the toggle.
            if (commandContext == null || commandContext.Views.Count == 0 || commandContext.FirstView == null || commandContext.FirstView.ModelObject is CrEmpty)
            {
                this.ToggleState = false;
                this.Enabled = false;
                return;
            }

            // When the view's model maps to no grid, the command is disabled. Otherwise it is
            // enabled, and its toggle follows the grid's current flag.
            var gridModel = CrTypes.Instance.TryGetModelItemGrid(commandContext.FirstView.ModelObject);
            if (gridModel == null)
            {
                ToggleState = false;
                Enabled = false;
            }
            else
            {
                this.Enabled = true;
                this.ToggleState = gridModel.DisplayRepeatedTitles.BoolValue;
            }
        }
    }
}
