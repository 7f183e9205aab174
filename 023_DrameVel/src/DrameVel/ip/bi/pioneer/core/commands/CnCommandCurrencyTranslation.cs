/*
 * Lets the user choose a currency translation mode and target currency for the query view in the
 * current context, then writes that choice into the view's currency translation setting.
 * ExecuteCommand resolves the view from CommandContext and captures its query state into
 * mUndoQueryViewStateChange before the editor dialog opens. Undo and Redo only replay that
 * captured state. The dialog's view model supplies the mode, the currency and the
 * default-translation flag. UpdateVisibleState uses the same view lookup to decide whether the
 * command is shown and enabled.
 */
using System;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;

using System.Drawing.Design;
using dramevel.ip.bi.pioneer.controls.CurrencyTranslation;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CnCommandCurrencyTranslation : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        #region private variables

        /// <summary>
        /// Assigned in ExecuteCommand before the dialog is shown; while it is null (an early return
        /// before capture), Undo and Redo do nothing and return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// The live query-view objects are NonSerialized, so after deserialization only
        /// mTranslationModeName and mCurrencyName remain; those names are filled only on
        /// confirmation and only when the object is non-null.
        /// </summary>
        [NonSerialized]
        private IQvCurrencyTranslationMode mTranslationMode;
        [NonSerialized]
        private IQvTargetCurrency mCurrency;

        /// <summary>
        /// Copied from the dialog checkbox, but it reaches the setting only when BexAdvancedMode is
        /// true; otherwise true is applied instead.
        /// </summary>
        private Boolean mApplyDefaultTranslation;
        private String mQueryRefKey;

        private String mTranslationModeName;
        private String mCurrencyName;

        /// <summary>
        /// Set when the dialog is not confirmed and never cleared in this class, so ExecuteCommand
        /// stops before the query setting is touched.
        /// </summary>
        private Boolean mCancel;
        #endregion
        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.CurrencyTranslation", "Currency Conversion");
            Init("dramevel.ip.bi.pioneer.core.command.CurrencyTranslation", -1, text);
        }

        /// <summary>
        /// IsUndoable starts true here; ExecuteCommand clears it on cancel so a dismissed dialog is
        /// not marked undoable.
        /// </summary>
        protected override void Init(string iName, Int32 iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }


        public CnCommandCurrencyTranslation(CoCommandProcessor iCommandProcessor)
          : base(iCommandProcessor) { }

        public CnCommandCurrencyTranslation(CoCommandBase iCommand)
          : base(iCommand) { }

        protected override Boolean ExecuteCommand()
        {
            CrQueryView lView;
            // Each missing link in the context chain ends the command with false before any state
            // is captured.
            if (CommandContext?.FirstView?.ModelObject == null)
            {
                return false;
            }
            lView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (lView == null)
            {
                return false;
            }
            mQueryRefKey = lView.RefKey;
            IQueryView lQueryView = lView.QueryView;
            if (lQueryView == null || !lQueryView.supportsCurrencyTranslation())
            {
                return false;
            }

            // capture current query state for undo/redo
            this.mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lView.RefKey);
            // Capturing before ShowDialog makes the snapshot hold the query state from before any
            // change this command makes.
            this.mUndoQueryViewStateChange.CaptureState();
            using (CurrencyTranslationEditorControl lDialog = new CurrencyTranslationEditorControl())
            {
                CurrencyTranslationEditorControlViewModel lViewModel = new CurrencyTranslationEditorControlViewModel(lView);
                lDialog.DataContext = lViewModel;
                var lEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Currency Translation", true);
                bool? lHasConfirmed;
                using (CrCofGlobals.CofApplication?.ProfilingService?
                    .Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show Currency Translation"))
                {
                    // ShowDialog returns a nullable bool; only an explicit true counts as
                    // confirmation, while null and false both take the cancel branch.
                    lHasConfirmed = lDialog.ShowDialog();
                }
                CnSession.Instance.StatisticAdaptor.EndEvent(null, lEvent);
                // EndEvent runs before this check, so the dialog statistic event is ended whatever
                // the check does.
                CnSession.Instance.CheckThrowStoredException();
                if (lHasConfirmed != null && lHasConfirmed.Value == true)
                {
                    mTranslationMode = lViewModel.CurrencyTranslationMode;
                    if (mTranslationMode != null)
                    {
                        mTranslationModeName = mTranslationMode.getName();
                    }
                    mCurrency = lViewModel.TargetCurrency;
                    if (mCurrency != null)
                    {
                        mCurrencyName = mCurrency.getName();
                    }
                    mApplyDefaultTranslation = lViewModel.ApplyDefaultTranslationCheckboxChecked;
                }
                else
                {
                    mCancel = true;
                    // A cancelled run returns false with IsUndoable cleared, even though a
                    // snapshot was already captured above.
                    IsUndoable = false;
                }
            }
            if (mCancel)
            {
                return false;
            }

            // The setting is read only after confirmation; a null setting returns false after the
            // state has been captured.
            IQvCurrencyTranslationSetting lSetting = lQueryView.getCurrencyTranslationSetting();

            if (lSetting == null)
            {
                return false;
            }

            // A translation is installed only when both the mode and the currency are set; if
            // either is null, the existing translation is cleared with null. Example: a mode with
            // no currency gives setTranslation(null).
            if (mTranslationMode != null && mCurrency != null)
            {
                IQvCurrencyTranslation lQvCurrencyTranslation = mTranslationMode.createTranslation();
                // If createTranslation returns null, the setting keeps its current translation.
                if (lQvCurrencyTranslation != null)
                {
                    // A mode with a fixed target currency keeps its own, so the chosen currency is
                    // set only when the mode has none fixed.
                    if (!mTranslationMode.hasFixTargetCurrency())
                    {
                        lQvCurrencyTranslation.setTargetCurrency(mCurrency);
                    }
                    lSetting.setTranslation(lQvCurrencyTranslation);
                }
            }
            else
            {
                lSetting.setTranslation(null);
            }


            if (lSetting.supportsDefaultTranslation())
            {
                // In advanced mode the user's checkbox decides; in every other mode default
                // translation is switched on regardless of the checkbox.
                if (new UtilitiesConfiguration().BexAdvancedMode.Value == true)
                {
                    lSetting.setApplyDefaultTranslation(mApplyDefaultTranslation);
                }
                else
                {
                    lSetting.setApplyDefaultTranslation(true);
                }
            }
            // Reached whenever a setting exists, including when createTranslation returned null
            // and nothing was changed.
            return true;
        }

        /// <summary>
        /// The undo  - redo will be done in the command processor
        /// </summary>
        public override bool Undo()
        {
            bool lok = false;

            // get input data for undo
            if (this.mUndoQueryViewStateChange != null)
            {
                lok = mUndoQueryViewStateChange.Undo();
            }

            return lok;
        }

        public override bool Redo()
        {
            bool lok = false;

            // get input data for redo
            if (this.mUndoQueryViewStateChange != null)
            {
                lok = mUndoQueryViewStateChange.Redo();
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
        /// Shown in the context menu for any query view; enabled only when that view supports
        /// currency translation. As in ExecuteCommand, a null QueryView leaves it disabled.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Both flags start false and are assigned once at the end, so any unresolved context
            // leaves the command hidden in the context menu and disabled.
            Boolean lEnabled = false;
            Boolean lVisibleInContextMenu = false;
            CrQueryView lView;
            if (iCommandContext?.FirstView?.ModelObject != null)
            {
                lView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                if (lView != null)
                {
                    lVisibleInContextMenu = true;
                    if (lView.QueryView != null && lView.QueryView.supportsCurrencyTranslation())
                    {
                        lEnabled = true;
                    }
                }
            }
            Enabled = lEnabled;
            VisibleInContextMenu = lVisibleInContextMenu;
        }
    }
}
