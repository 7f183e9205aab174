/*
 * Toggles, as an undoable command, whether a grid repeats member texts. ExecuteCommand resolves
 * the grid model behind the first view of the context. It queues that model with an inverted copy
 * of its DisplayRepeatedTexts property and lets the CrCommandMultiPropertyChange base apply the
 * change. UpdateVisibleState reads the same property into ToggleState, so the toggle always shows
 * the grid's current setting.
 */
using CoBiSelectorCommons = dramevel.ip.bi.bics.dataaccess.consumer.selector;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Class which enables/disables repetition of members in a grid
    /// </summary>
    [Serializable]
    public class CrCommandRepeatMembers : CrCommandMultiPropertyChange
    {
        /// <summary>
        /// Initializes a new instance of the CrCommandRepeatMembers class with the input processor.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor</param>
        public CrCommandRepeatMembers(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            // The label uses the same localized key as UndoRedoDisplayText, so the menu entry and
            // the undo list entry read alike.
            string t = CoLanguageOptions.GetLocalizedText("chk.RepeatHeaderText", "Repeat Members");
            Init("dramevel.ip.bi.pioneer.core.command.repeatMembers", -1, t);
        }

        /// <summary>
        /// Initializes the command
        /// </summary>
        /// <param name="iName">Name of the command</param>
        /// <param name="iIconId">Icon id for command</param>
        /// <param name="iText">Text of command</param>
        override protected void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            // Context dependent: both ExecuteCommand and UpdateVisibleState work on the first view
            // of the supplied context.
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;

            // The command is shown in the ribbon but kept out of the context menu.
            Visible = true;
            VisibleInContextMenu = false;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public override string UndoRedoDisplayText
        {
            get { return CoLanguageOptions.GetLocalizedText("chk.RepeatHeaderText", "Repeat Members"); }
        }

        protected override bool ExecuteCommand()
        {
            // There is nothing to toggle when the context has no view or the first view holds an
            // empty model, so the command returns false.
            if (CommandContext == null || CommandContext.Views.Count == 0 || CommandContext.FirstView == null || CommandContext.FirstView.ModelObject is CrEmpty)
            {
                return false;
            }

            // Only grid models carry DisplayRepeatedTexts, so any other model object ends the
            // command with false.
            CrModelItemGrid model = CrTypes.Instance.TryGetModelItemGrid(CommandContext.FirstView.ModelObject);
            if(model == null)
            {
                return false;
            }

            // New lists are built on each run, so no targets or values carry over from an earlier
            // execution before base.ExecuteCommand reads them.
            mTargetModels = new List<ICoModel>();
            mSourceProperties = new List<CoPropertyBase>();

            mTargetModels.Add(model);

            // Example: if DisplayRepeatedTexts is true, the clone is set to false and queued as
            // the only source property, paired with the single target grid.
            CoPropertyBool booleanProperty = (CoPropertyBool)model.DisplayRepeatedTexts.Clone();
            booleanProperty.BoolValue = !model.DisplayRepeatedTexts.BoolValue;
            mSourceProperties.Add(booleanProperty);

            // The base execution applies the queued property, and its result becomes this
            // command's result.
            bool result = base.ExecuteCommand();

            //The view may have been recreated, the toggle State may need updated
            ToggleState = model.DisplayRepeatedTexts.BoolValue;

            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // A missing context, an empty model or a non-grid model leaves the toggle unchecked
            // and disabled, and visibility stays as Init set it.
            if (iCommandContext == null || iCommandContext.Views.Count == 0 || iCommandContext.FirstView == null || iCommandContext.FirstView.ModelObject is CrEmpty)
            {
                this.ToggleState = false;
                this.Enabled = false;
                return;
            }

            CrModelItemGrid model = CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);
            if (model == null)
            {
                this.ToggleState = false;
                this.Enabled = false;
                return;
            }

            this.Enabled = true;
            // The checked state mirrors the grid's current repeat setting.
            this.ToggleState = model.DisplayRepeatedTexts.BoolValue;
        }
    }
}
