/*
 * Logs off the model application, or reconnects it, after giving the user a chance to save unsaved
 * planning data and comments. SetParameters copies the reconnect flag, the model application and
 * the forcing flag from CrCommandParametersLogOffAndRefreshAll. Without that object,
 * ExecuteCommand resolves the application from the first view. The planning-data check runs first,
 * then the comment check. Either check can veto, and both always run before the veto is evaluated.
 * UpdateVisibleState ties Enabled and context-menu visibility to the application's
 * IsLogoutPossible.
 */
using System;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandLogOffAndRefreshAll : CoCommandBase
    {
        #region INSTANCE_VARIABLES

        /// <summary>
        /// Indicates, whether logout implies reconnect afterwards
        /// </summary>
        private Boolean _reconnectAfterLogOff = false;

        /// <summary>
        /// Not serialized, so a deserialized copy starts with null here and ExecuteCommand falls
        /// back to the first view's model object.
        /// </summary>
        [NonSerialized()]
        private CrModelApplication _modelApplication = null;
        #endregion INSTANCE_VARIABLES

        #region ACCESSORS
        /// <summary>
        /// The setter is protected, so outside callers can change this only through SetParameters.
        /// </summary>
        public Boolean ReconnectAfterLogOff
        {
            get
            {
                return _reconnectAfterLogOff;
            }
            protected set
            {
                _reconnectAfterLogOff = value;
            }
        }

        public CrModelApplication ModelApplication
        {
            get
            {
                return _modelApplication;
            }
            protected set
            {
                _modelApplication = value;
            }
        }
        #endregion ACCESSORS

        #region OVERRIDDEN_METHODS
        /// <summary>
        /// Initializes the command
        /// </summary>
        protected override void Init()
        {
            //iconId is set to UNDEFINED_INT as long as we dont have an icon for this command
            this.Init("dramevel.ip.bi.pioneer.core.command.LogOffAndRefreshAll", CoConstants.UNDEFINED_INT,
                CoLanguageOptions.GetLocalizedText("lbl.wbSet.refr.LogOffReconn", "Log off and reconnect"));
        }

        /// <summary>
        /// Initializes the command
        /// </summary>
        /// <param name="name"></param>
        /// <param name="iconId"></param>
        /// <param name="text"></param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            // Not undoable, because logging out or reactivating the document cannot be rolled back
            // by the command processor.
            this.IsUndoable = false;
            this.Visible = true;
            this.IsContextDependent = true;
            this.Enabled = false;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
            this.IsChanging = true;
            this.IsCheckingNewLinesValuesTransfer = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandProcessor"></param>
        public CrCommandLogOffAndRefreshAll(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Parameters of any other type are ignored, so earlier values stay in effect.
        /// </summary>
        public override void SetParameters(CoCommandParameters parameters)
        {
            CrCommandParametersLogOffAndRefreshAll parm = parameters as CrCommandParametersLogOffAndRefreshAll;
            if (parm == null) return;
            this.ReconnectAfterLogOff = parm.ReconnectAfterLogOff;
            this.ModelApplication = parm.ModelApplication;
            // CrCommandRefreshAllDecision passes true here when it delegates to this command.
            this.IsForcingExecution = parm.IsForcingExecution;
        }

        /// <summary>
        /// Log off and reconnect command
        /// </summary>
        /// <returns>Execution result</returns>
        protected override Boolean ExecuteCommand()
        {
            // Only used when no parameters supplied a model application.
            if (this.ModelApplication == null)
            {
                ModelApplication = CrTypes.Instance.TryGetCrModelApplication(this.CommandContext.FirstView.ModelObject);
            }

            // Collects vetoes from both checks. A cancel in the planning check does not skip the
            // comment dialog.
            Boolean proceedCommand = true;

            // check whether there are unsaved planning data - save or discard
            if (!ModelApplication.IsPlanningDataAreaNull())
            {
                // Reached only when a planning data area already exists.
                CrDataArea planningDataArea = ModelApplication.GetCreatePlanningDataArea();
                // Data counts as unsaved if the data provider manager reports new client-side
                // values, or if the underlying data area reports changed data. The
                // null-conditional operator covers a missing area.
                if ((planningDataArea != null && ModelApplication.DataProviderManager.HasNewValuesAtClient())
                    || (planningDataArea?.BicsDataArea != null && planningDataArea.BicsDataArea.hasChangedData()))
                {
                    CoLogger.Write("SAPLogOff: unsaved planning data exists", CoLogger.Severity.Information, null);
                    IShowClosingDialog closingDialog = CrSession.Instance.ShowClosingDialog;
                    closingDialog.Show();

                    if (closingDialog.IsCancelSelected())
                    {
                        CoLogger.Write("SAPLogOff: user selected to cancel saving planning data", CoLogger.Severity.Information, null);
                        proceedCommand = false;
                    }
                    else if (closingDialog.IsSaveSelected())
                    {
                        // A failed save shows an error box and vetoes the log-off, so unsaved data
                        // is not dropped silently.
                        Boolean datasaved = ModelApplication.DataProviderManager.SaveData();

                        if (!datasaved)
                        {
                            CoLogger.Write("SAPLogOff: error when trying to save planning data", CoLogger.Severity.Error, null);
                            string MsgText = CoLanguageOptions.GetLocalizedText("tit.planning.dlg.save.text", "Error when trying to save planning data");
                            string MsgTitle = CoLanguageOptions.GetLocalizedText("tit.planning.dlg.save.title", "Save Planning Data Error");
                            System.Windows.Forms.MessageBox.Show(MsgText, MsgTitle, MessageBoxButtons.OK);
                            proceedCommand = false;
                        }

                    }
                    else
                    {
                        // Choosing not to save lets the command continue without storing the
                        // planning data.
                        CoLogger.Write("SAPLogOff: user selected not to save planning data", CoLogger.Severity.Information, null);
                    }
                }
            }

            // check whether there are unsaved comments
            if (ModelApplication.HasChangedComments(null))
            {
                // A second, separate dialog is used for comments, with its own localized message.
                CoLogger.Write("SAPLogOff: unsaved comments exist", CoLogger.Severity.Information, null);
                string saveCommentsMsg = CoLanguageOptions.GetLocalizedText("msg.UnsavedComments", "Comments not saved. Do you want to save all comments?");
                IShowClosingDialog closingDialog = CrSession.Instance.ShowClosingDialog;
                closingDialog.Show(saveCommentsMsg, null, null, true);

                if (closingDialog.IsCancelSelected())
                {
                    CoLogger.Write("SAPLogOff: user selected to cancel saving comments", CoLogger.Severity.Information, null);
                    proceedCommand = false;
                }
                else if (closingDialog.IsSaveSelected())
                {
                    // The save-comments command is cloned with this command's context and run
                    // through the processor. Its result is not checked here, so the log-off
                    // continues either way.
                    CoCommandBase command = this.CommandProcessor.GetCommandClone(CoSharedConstants.COMMAND_SAVE_COMMENTS_BW, this.CommandContext);
                    this.CommandProcessor.DoExecuteCommand(command);
                }
                else
                {
                    CoLogger.Write("SAPLogOff: user selected not to save comments", CoLogger.Severity.Information, null);
                }
            }

            // Any veto returns before logging out or reconnecting, so the session stays unchanged.
            if (!proceedCommand)
            {
                return false;
            }

            if (ReconnectAfterLogOff)
            {
                // The reconnect path hands the application to the session for reactivation instead
                // of calling Logout.
                CrSession.Instance.ReactivateDocument(ModelApplication, true, false);
            }
            else
            {
                ModelApplication.Logout(false);
            }

            return true;
        }

        /// <summary>
        /// Updates the Visiblestate of the command depending on the given CommandContext
        /// </summary>
        /// <param name="commandContext">the CommandContext</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // The command stays visible in every context; only Enabled and context-menu visibility
            // vary.
            this.Visible = true;
            if (commandContext.FirstView == null)
            {
                // The early returns leave Enabled at its previous value.
                this.VisibleInContextMenu = false;
                return;
            }

            // A direct cast is used, so the command is enabled only when the first view's model
            // object is itself the application, not a child model.
            CrModelApplication modelApp = commandContext.FirstView.ModelObject as CrModelApplication;
            if (modelApp == null)
            {
                this.VisibleInContextMenu = false;
                return;
            }

            Boolean isLogOffPosibble = modelApp.IsLogoutPossible;
            this.Enabled = isLogOffPosibble;
            this.VisibleInContextMenu = isLogOffPosibble;
        }
        #endregion OVERRIDDEN_METHODS
    }
}
