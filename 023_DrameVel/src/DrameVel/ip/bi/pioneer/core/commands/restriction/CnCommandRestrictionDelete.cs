/*
 * Deletes the restriction under the current selection from its structure, together with the
 * exceptions defined on that restriction, and posts one warning per deleted exception.
 * GetRestrictionFromContext turns the context's model object into a restriction, and both
 * ExecuteCommand and UpdateVisibleState rely on it. ExecuteCommand captures the query state before
 * removing anything. Undo and Redo replay that snapshot and ask the view to redisplay when they
 * succeed. UpdateVisibleState shows the command for any restriction whose characteristic is a
 * structure. It enables the command only when no other restriction depends on it and no condition
 * is defined on it.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.models.restrictions;
using dramevel.ip.bi.pioneer.controls.restriction;
using dramevel.ip.bi.pioneer.core.statistic;
using Cof = dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands.restriction
{
    [Serializable]
    public class CnCommandRestrictionDelete : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        #region private variables

        /// <summary>
        /// Snapshot taken in ExecuteCommand before deletion; it stays null if the restriction or
        /// the view cannot be resolved, in which case Undo and Redo return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        #endregion private variables

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.RestrictionDelete", "Delete");
            this.Init("dramevel.ip.bi.pioneer.core.command.RestrictionDelete", -1, text);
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


        public CnCommandRestrictionDelete(CoCommandProcessor iCommandProcessor)
          : base(iCommandProcessor) { }

        public CnCommandRestrictionDelete(CoCommandBase iCommand)
          : base(iCommand) { }

        public override String UndoRedoDisplayText
        {
            // TextUndoRedo, set to the restriction's text just before removal, fills the {0}
            // placeholder; for a restriction text Top 10 the label becomes Delete Restriction 'Top
            // 10'.
            get { return CoLanguageOptions.GetLocalizedText("cmd.cmd.RestrictionDeleteUndo", "Delete Restriction '{0}'", this.TextUndoRedo); }
        }

        protected override Boolean ExecuteCommand()
        {
            // Resolved before the view; a selection that is not a restriction returns false with
            // nothing captured.
            IQvRestriction lQvRestriction = GetRestrictionFromContext(this.CommandContext);
            if (lQvRestriction != null)
            {
                CrQueryView lView = CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject);
                if (lView != null)
                {
                    // capture current query state for undo/redo
                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lView.RefKey);
                    // Captured before any deletion, so the snapshot predates both the removal and
                    // the exception cleanup below.
                    mUndoQueryViewStateChange.CaptureState();

                    // Delete selected restriction 
                    IQvStructure lQvStructure = lQvRestriction.getCharacteristic() as IQvStructure;
                    // If the characteristic is not a structure, nothing is removed and false is
                    // returned, although the state was already captured.
                    if (lQvStructure != null)
                    {
                        // The text is read before remove so the undo label can still name the
                        // restriction.
                        this.TextUndoRedo = lQvRestriction.getText();
                        lQvStructure.getRestrictionCapabilities().getRestrictions().remove(lQvRestriction);

                        // delete all exceptions defined on this restriction
                        List<IQvException> lExceptions = CrException.GetExceptionsDefinedOnStructureMember(lQvRestriction as IQvStructureMember);
                        // The same list is deleted from the query view and then reported, so each
                        // exception the user is warned about is one that was just deleted.
                        CrException.DeleteExceptions(lExceptions, lView.QueryView);
                        InformUserAboutDeletedExceptions(lExceptions, lQvRestriction);

                        // Redisplay is requested only on the path where the removal happened.
                        lView.RaiseRedisplayNecessary();

                        return true;
                    }
                }
            }
            return false;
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

                // The view is asked to redisplay only after a successful undo; a failed undo
                // leaves the display untouched.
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

                // Mirrors Undo: redisplay follows only a successful redo.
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
            // All three flags are reset first, so each early return leaves the command hidden and
            // disabled.
            Enabled = false;
            Visible = false;
            VisibleInContextMenu = false;

            // get restriction retrieved from underlying cell
            IQvRestriction lQvRestriction = GetRestrictionFromContext(iCommandContext);
            // A null restriction, a characteristic that is not a structure, or missing
            // capabilities each yield null here and keep the command hidden.
            IQvRestrictionCapabilities lQvRestrictionCapabilities = (((lQvRestriction != null) ? lQvRestriction.getCharacteristic() : null) as IQvStructure)?.getRestrictionCapabilities();
            if (lQvRestrictionCapabilities == null)
            {
                return;
            }

            // From here on the command is visible, but it stays disabled unless both dependency
            // checks pass.
            Visible = true;
            VisibleInContextMenu = true;

            // check if other (condition) resctictions depending on that restricition
            if (lQvRestrictionCapabilities.checkRestrictionDependencies(lQvRestriction, true) != null)
            {
                // A non-null result from checkRestrictionDependencies means another restriction
                // depends on this one, so deletion stays disabled.
                return;
            }

            // don't allow to remove a restriction as long as it is used in a condition definition
            if (CrCondition.GetConditionsDefinedOnStructureMember(lQvRestriction as IQvStructureMember).Count > 0)
            {
                return;
            }

            Enabled = true;
        }

        /// <summary>
        /// Get restriction from selection in context.
        /// </summary>
        /// <param name="iCommandContext">Command context.</param>
        /// <returns>Restricion, null if an error occurs.</returns>
        private IQvRestriction GetRestrictionFromContext(CoCommandContext iCommandContext)
        {
            // Each link of the context chain is null-checked, and any gap returns null.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CrCharacteristicMember lCrCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                if (lCrCharacteristicMember != null)
                {
                    // The as cast yields null when the member under the cursor is a characteristic
                    // member but not a restriction.
                    return lCrCharacteristicMember.CharacteristicMember as IQvRestriction;
                }
            }

            return null;
        }

        /// <summary>
        /// Informs user about deleted exceptions on member level.
        /// </summary>
        /// <param name="iExceptions">Exceptions to show.</param>
        /// <param name="iRestriction">Restriction.</param>
        private void InformUserAboutDeletedExceptions(List<IQvException> iExceptions, IQvRestriction iRestriction)
        {
            // With either argument null there is nothing to report, so no message is added.
            if (iExceptions == null || iRestriction == null)
            {
                return;
            }

            // get restriction object
            string lRestrictionName = iRestriction.getText();
            foreach (IQvException lExc in iExceptions)
            {
                string lShortMessage = lExc.getText();

                // Each exception gets its own warning entry; Var1 carries the exception text and
                // Var2 the restriction text for the message selected by lDetailLevel.
                int lDetailLevel = 107026;
                var lMessengerConfig = new CoMessengerConfig(CoeMessageType.Warning, lDetailLevel);
                lMessengerConfig.Var1 = lShortMessage;
                lMessengerConfig.Var2 = lRestrictionName;

                CoSession.Instance.Messenger.Add(lMessengerConfig);
            }
        }
    }
}
