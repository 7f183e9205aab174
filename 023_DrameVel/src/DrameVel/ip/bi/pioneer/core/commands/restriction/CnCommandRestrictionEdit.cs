using System;
using System.Linq;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.restrictions;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.restriction;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands.restriction
{
    /// <summary>
    /// Command that opens the restriction editor for the selected structure member and writes the
    /// confirmed changes back to the query view.
    /// </summary>
    [Serializable]
    public class CnCommandRestrictionEdit : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        #region private variables

        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        #endregion private variables

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.RestrictionEdit", "Edit...");
            this.Init("dramevel.ip.bi.pioneer.core.command.RestrictionEdit", -1, text);
        }

        protected override void Init(string iName, Int32 iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CnCommandRestrictionEdit(CoCommandProcessor iCommandProcessor)
          : base(iCommandProcessor) { }

        public CnCommandRestrictionEdit(CoCommandBase iCommand)
          : base(iCommand) { }

        /// <summary>
        /// Get the display text for this command to be used in the undo / redo menu of edit menu.
        /// Each command could overwrite this method to define his own string for the undo / redo menu.
        /// The parameter is optional, if the parameter is not null, a parameter placeholder (format extension {0}) in 
        /// in the command text will be replaced by this parameter step text. Parameter placeholders can be escaped by doubling
        /// e.g. {{0}}. 
        /// </summary>
        /// <returns>the display text for this command </returns>
        public override String UndoRedoDisplayText
        {
            get { return CoLanguageOptions.GetLocalizedText("cmd.EditRestrictionUndo", "Change Restriciton Definition '{0}'", this.TextUndoRedo); }
        }

        protected override Boolean ExecuteCommand()
        {
            Boolean lOk = false;
            IQvRestriction lQvRestriction = GetRestrictionFromContext(CommandContext);
            
            if (lQvRestriction == null)
            {
                return false;
            }

            // Unlike the delete command, the result is not null-checked before RefKey is used
            // below.
            CrQueryView lView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            CrRestriction lCrRestriction = new CrRestriction(lView, lQvRestriction);

            // capture current query state for undo/redo
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lView.RefKey);
            // Captured before the editor opens, so undo also reverts anything the editor changed.
            mUndoQueryViewStateChange.CaptureState();

            Boolean lHasConfirmed;
            using (CnRestrictionEditor lDialog = new CnRestrictionEditor(lCrRestriction, lQvRestriction.getText()))
            {

                var lEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Restriction Edit", true);
                using (CrCofGlobals.CofApplication?.ProfilingService?
                    .Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show Restriction Editor"))
                {
                    lHasConfirmed = (lDialog.ShowDialog() == true);
                }

                // Set after the dialog closes, so the undo label shows the restriction text as
                // edited; null becomes an empty string so the label never shows "null".
                this.TextUndoRedo = lCrRestriction.RestrictionText ?? String.Empty;
                CnSession.Instance.StatisticAdaptor.EndEvent(null, lEvent);
                CnSession.Instance.CheckThrowStoredException();
            }

            // On confirm the editor's result is copied into the backend restriction first, then
            // the restriction is refreshed, and only then the view is redrawn, so the redraw uses
            // the new definition.
            if (lHasConfirmed)
            {
                lCrRestriction.SynchWithBICS();
                lQvRestriction.refresh();
                lCrRestriction.QueryView.RaiseRedisplayNecessary();
                lOk = true;
            }
            else
            {
                // A cancelled editor leaves nothing to undo, so the command is not put on the undo
                // stack.
                this.IsUndoable = false;
            }
            // Processes pending window messages before returning, on both the confirm and the
            // cancel path.
            Application.DoEvents();
            return lOk;
        }

        /// <summary>
        /// Get restriction from selection in context.
        /// </summary>
        /// <param name="iCommandContext">Command context.</param>
        /// <returns>Restricion, null if an error occurs.</returns>
        private IQvRestriction GetRestrictionFromContext(CoCommandContext iCommandContext)
        {
            if (iCommandContext?.FirstView?.ModelObject != null)
            {
                CrCharacteristicMember lCrCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                if (lCrCharacteristicMember != null)
                {
                    return lCrCharacteristicMember.CharacteristicMember as IQvRestriction;
                }
            }

            return null;
        }

        /// <summary>
        /// The undo  - redo will be done in the command processor
        /// </summary>
        public override bool Undo()
        {
            bool lok = false;

            // get input data for undo
            if (mUndoQueryViewStateChange != null)
            {
                lok = mUndoQueryViewStateChange.Undo();

                if (lok == true)
                {
                    mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
                }
            }

            return lok;
        }

        public override bool Redo()
        {
            bool lok = false;

            // get input data for redo
            if (mUndoQueryViewStateChange != null)
            {
                lok = mUndoQueryViewStateChange.Redo();

                if (lok == true)
                {
                    mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
                }
            }

            return lok;
        }

        /// <summary>
        /// Returns the Query view state for undo and redo
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// Overrides the method defined in <see ref="CoCommandBase"/>.
        /// </summary>
        /// <param name="iCommandContext">A context object that informs the command 
        /// about the window states. Use the window states to change command's visibility or to invoke the command</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = false;
            Visible = false;
            VisibleInContextMenu = false;

            // get restriction retrieved from underlying cell
            IQvRestriction lQvRestriction = GetRestrictionFromContext(iCommandContext);
            if (lQvRestriction == null)
            {
                return;
            }

            Visible = true;
            VisibleInContextMenu = true;
            Enabled = true;
        }
    }
}
