/*
 * Inserts an analysis view stored on a Boo server into the active application. It first resolves
 * the Boo system (a preset one or one from a helper) and requires a live connection to it and a
 * server major version of at least 14. It then gets the query id, either preset or picked in a
 * cached browse dialog. Next it loads the server info object and builds a data source description
 * from it. Finally it runs the core insertQuery command on the main command processor. A
 * successful insert command is kept so Undo and Redo can delegate to it. Problems are reported
 * through the session messenger rather than thrown to the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Open a PQuery text document into Pioneer Analysis.
    /// </summary>
    [Serializable]
    public class CnCommandOpenPquery : CoCommandBase
    {
        #region Command Members
        /// <summary>
        /// Held to allow for Undo - Redo
        /// </summary>
        [NonSerialized]
        protected CrCommandInsertQuery mInsertCommand;
        /// <summary>
        /// Built from the PQuery info object during execution, passed to the insert command, and
        /// read later by UndoRedoDisplayText.
        /// </summary>
        [NonSerialized]
        private IDataSourceInfo mDataSourceInfo;
        /// <summary>
        /// Either preset through BoeSystemInfo or filled on the first execution; once filled it
        /// stays, so later executions of the same instance reuse that system.
        /// </summary>
        [NonSerialized]
        private CoBoeSystemInfo mBoeSystem;
        /// <summary>
        /// Either preset through PQueryId or taken from the browse selection; once set it is kept,
        /// so a repeated execution skips the browse dialog.
        /// </summary>
        [NonSerialized]
        private string mPQueryId;

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.openPq", 157,
                 CoLanguageOptions.GetLocalizedText("btn.ImportPQuery", "Insert Analysis View..."));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Starts disabled; UpdateVisibleState decides when the command becomes enabled.
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            Enabled = false;
            // Undoable because Undo and Redo forward to the stored insert command.
            IsUndoable = true;
        }

        public CnCommandOpenPquery(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        public CnCommandOpenPquery(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <summary>
        /// Optional, can be set to get avoid displaying dialog to ask the user what Boo system to use for opening the PQuery.
        /// </summary>
        public CoBoeSystemInfo BoeSystemInfo
        {
            get { return mBoeSystem; }
            set { mBoeSystem = value; }
        }

        /// <summary>
        /// Optional, can be set to get avoid showing up a browser where the user can select the PQuery to open.
        /// </summary>
        public string PQueryId
        {
            get { return mPQueryId; }
            set { mPQueryId = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>Result if the execute was successful.</returns>
        protected override bool ExecuteCommand()
        {
            // Stays false on every early exit and on any caught exception; it is only set from the
            // insert command's result near the end of the try block.
            var lIsMainResultOk = false;

            try
            {
                if (mBoeSystem == null)
                {
                    // A null result here falls through to the else branch, which yields false
                    // without any message.
                    mBoeSystem = CnOpenSaveCommandsHelper.GetBoeSystem(null, false);
                }

                // The connection is looked up by the system's alias; if there is no open
                // connection the whole operation is skipped and the result is false.
                if (mBoeSystem != null && CnSession.Instance.ConnectionManager.GetConnection(mBoeSystem.Alias) != null)
                {
                    var lBoeVersion = CrSession.Instance.BoeHandler.GetExistingPlatformService(mBoeSystem).GetVersion();
                    // Servers with major version below 14 are rejected with an error message that
                    // names the command via its localized button text. The finally block still
                    // logs before the false is returned.
                    if ( lBoeVersion.Major < 14)
                    {
                        var lResult = new CoMessengerConfig(CoeMessageType.Error, (int)MessagesPolaris.M_analysisviewsnotsupported)
                        { Var1 = CoLanguageOptions.GetLocalizedText("btn.ImportPQuery", "Insert Analysis View...") };

                        CnSession.Instance.Messenger.Add(lResult);

                        return false;
                    }

                    // Holds the display text of the chosen browse node, used only to name the
                    // query in the not-found exception.
                    string lBrowseSelectionDesc = null;
                    //just create the ibrowsingModel from boo
                    if (mPQueryId == null)
                    {
                        // If no browsing model can be created, no dialog is shown, mPQueryId stays
                        // null, no insert happens and the result stays false.
                        IBrowsingModel lBrowsingModel = CnOpenSaveCommandsHelper.PqueryCreateModel(mBoeSystem);
                        if (lBrowsingModel != null)
                        {
                            // The dialog is cached in the session under this class's type name, so
                            // it is created once and reused on later executions. A reused dialog
                            // keeps the browsing model it was created with.
                            string lDialogKey = GetType().Name;
                            CnOpenBrowseDialog lOpenBrowsingDialog = CnSession.Instance.RetrieveOpenBrowseDialog(lDialogKey, null) as CnOpenBrowseDialog;
                            if (lOpenBrowsingDialog == null)
                            {
                                var lTitle = CoLanguageOptions.GetLocalizedText("tit.importPquery", "Import Analysis View");
                                lOpenBrowsingDialog = new CnOpenBrowseDialog(lBrowsingModel, lTitle)
                                                      { CommandProcessorName = CnSession.Instance.RetrieveOpenBrowseDialogCommandProcessorName(lDialogKey) };

                                CnSession.Instance.StoreOpenBrowseDialog(lDialogKey, lOpenBrowsingDialog);
                            }

                            lOpenBrowsingDialog.ShowModalDialog();
                            // The wait cursor is set after the modal dialog closes, covering the
                            // server calls that follow.
                            Cursor.Current = Cursors.WaitCursor;
                            if (lOpenBrowsingDialog.DialogResult == DialogResult.OK)
                            {
                                CoOpenTreeNode lNode = lOpenBrowsingDialog.SelectedNode;
                                if (lNode != null)
                                {
                                    mPQueryId = lNode.Id;
                                    // The first property value of the selected node serves as its
                                    // human-readable description.
                                    lBrowseSelectionDesc = lNode.GetPropertyValue(0).ToString();
                                }
                            }
                        }
                    }

                    if (mPQueryId != null)
                    {
                        var lBoePlatformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(mBoeSystem);
                        // The explicit cast throws InvalidCastException if the object is of
                        // another type; that lands in the catch below and is shown as a warning.
                        var lPQInfo = (ICrPQuerytInfoObjectWrap)lBoePlatformService.GetInfoObject(mPQueryId, true);

                        //If we were not able to retrieve the info object from id, we reject all this
                        if (lPQInfo == null)
                        {
                            //idPq will always be null in this case, we take the name to be generic
                            if (lBrowseSelectionDesc == null)
                            {
                                lBrowseSelectionDesc = mPQueryId;
                            }
                            // This exception is caught by the method's own catch block and turned
                            // into a warning message, so the caller only sees false.
                            throw new Exception("Could not find " + lBrowseSelectionDesc + " pQuery in server");
                        }

                        string lQueryView = lPQInfo.QueryView;
                        string lRefCuid = lPQInfo.Connection.CUID;

                        mDataSourceInfo = new CoDataSourceInfo("tmp")
                                          {
                                              BoeCuid = lPQInfo.Cuid,
                                              BoeId = lPQInfo.Id,
                                              Id = lPQInfo.Name,
                                              Name = lPQInfo.Description,
                                              RefBoeCuid = lRefCuid
                                          };
                        // Only for ids with exactly 3 or 5 slash-separated parts is the first part
                        // kept. For example "A/B/C" becomes "A", while "A/B" or a plain id stays
                        // unchanged. RefBoeCuid above was already assigned the untrimmed value.
                        var lQuery = lRefCuid.Split(new[] { '/' });
                        if (lQuery.Length == 3)
                        {
                            lRefCuid = lQuery[0];
                        }
                        else if (lQuery.Length == 5)
                        {
                            lRefCuid = lQuery[0];
                        }

                        // When either the query view XML or the connection id is empty, the insert
                        // still runs, but without BicsQvXml, SystemInfo or Type on the data source
                        // info.
                        if (!string.IsNullOrEmpty(lQueryView) && !string.IsNullOrEmpty(lRefCuid))
                        {
                            mDataSourceInfo.BicsQvXml = lQueryView;
                            var lOlapConInfo = (ICrOlapConnectionInfoObjectWrap)lBoePlatformService.GetInfoObject(lRefCuid, true);
                            // A missing connection info object or an unsupported connection type
                            // stops with a warning, and no insert is attempted.
                            if (lOlapConInfo == null || lOlapConInfo.ConnectionType == CrConnectionTypes.Unsupported)
                            {
                                int lMsgId = (int)MessagesPolaris.M_AOCONNFAILED_INFO;
                                var lCmsg = new CoMessengerConfig(CoeMessageType.Warning, lMsgId);
                                CnSession.Instance.Messenger.Add(lCmsg);

                                return false;
                            }

                            // The system info for the data source is derived from the OLAP
                            // connection object through a helper bound to the current Boo system.
                            mDataSourceInfo.SystemInfo = new CrBoeConnectionsHelper(mBoeSystem).GetSystemInfo(lOlapConInfo);
                            mDataSourceInfo.Type = "Query";
                        }

                        // The insert runs on the main command processor, not on this command's own
                        // processor, and reads the prepared data source info.
                        var lMainProcessor = CnSession.Instance.CommandManager.MainCommandProcessor;
                        // Get command clone, init and execute
                        var lInsertQryCmd = (CrCommandInsertQuery)lMainProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.insertQuery");
                        lInsertQryCmd.DataSourceInfo = mDataSourceInfo;
                        lMainProcessor.DoExecuteCommand(lInsertQryCmd);

                        if (lInsertQryCmd.ExecutionResult)
                        {
                            ICrDataProvider lDataProvision = CnSession.Instance.ActiveApplication.DataProviderManager.GetDataProvider(lInsertQryCmd.DpKey);
                            // PQuery-side settings are transferred into the new query view only
                            // when the data provider registered under the insert's DpKey exists
                            // and has a query view.
                            if (lDataProvision?.CrQueryView != null && lPQInfo != null)
                            {
                                CrException.TransferFromPQueryToBICS(lDataProvision.CrQueryView.QueryView, lPQInfo);
                            }

                            // Only a successful insert is kept, so Undo and Redo act on it; a
                            // failed insert leaves any earlier stored command in place.
                            mInsertCommand = lInsertQryCmd;
                        }

                        lIsMainResultOk = lInsertQryCmd.ExecutionResult;
                    }
                }
                else
                {
                    lIsMainResultOk = false;
                }
            }
            catch (Exception lException)
            {
                // Any exception from the steps above becomes a warning message; the result remains
                // false because it is only assigned after the insert.
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, lException));
            }
            finally
            {
                // Runs for every exit path, including the early returns, which log with the result
                // still false.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write(string.Format("OpenDocumentCommand end with result{0}", lIsMainResultOk), CoLogger.Severity.Verbose);
                }
            }

            return lIsMainResultOk;
        }

        #region Undo - Redo

        /// <summary>
        /// The undo - redo description
        /// </summary>
        /// <returns>String representation</returns>
        public override string UndoRedoDisplayText
        {
            get
            {
                string lBaseText;
                if (mDataSourceInfo != null)
                {
                    // The quoted name comes from the info object's Description, which was stored
                    // in the data source info's Name.
                    lBaseText = CoLanguageOptions.GetLocalizedText("cmd.InsertpQueryUndoRedo", "Insert Analysis View '{0}'", mDataSourceInfo.Name);
                }
                else
                {
                    lBaseText = CoLanguageOptions.GetLocalizedText("cmd.InsertpQueryUndoRedoUnspec", "Insert Analysis View");
                }

                return lBaseText;
            }
        }

        /// <summary>
        /// Override only for COFs undo behavior
        /// </summary>
        /// <returns>False if the command is not undoable</returns>
        public override bool Undo()
        {
            // Returns false until an insert has succeeded in this instance, because mInsertCommand
            // is only set on success.
            bool lIsOK = false;
            if (mInsertCommand != null)
            {
                lIsOK = mInsertCommand.Undo();
            }
            return lIsOK;
        }

        /// <summary>
        /// Override only for COFs Redo behavior
        /// </summary>
        /// <returns>False if the command is not undoable</returns>
        public override bool Redo()
        {
            bool lIsOK = false;
            if (mInsertCommand != null)
            {
                lIsOK = mInsertCommand.Redo();
            }
            return lIsOK;
        }
        #endregion

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            var lPlatform = CnSession.Instance.PreferredPlatform;
            // Hidden on the BW and SAC platforms, where analysis views cannot be inserted.
            if (lPlatform == PlatformTypes.BW || lPlatform == PlatformTypes.SAC)
            {
                Enabled = false;
                Visible = false;
                return;
            }

            // Defaults are visible, disabled and shown in the context menu, so with no active
            // model in the context the command appears but cannot run.
            var lIsVisible = true;
            var lIsEnabled = false;
            var lIsVisibleInContextMenu = true;

            var lActiveModel = iCommandContext?.FirstView?.ModelObject;

            if (lActiveModel != null)
            {
                var lCrQueryView = CrTypes.Instance.TryGetCrQueryView(lActiveModel);
                if (lCrQueryView != null)
                {
                    // When the selection is already a query view, the command is disabled and
                    // removed from the context menu.
                    lIsVisibleInContextMenu = false;
                    lIsEnabled = false;
                }
                else
                {
                    var lBoeUserSetting = CnSession.Instance.BoeHandler.BoeUser;

                    // An empty Boo user setting enables the command without a version check.
                    // Otherwise the active server version must be known and have major version 14
                    // or higher, matching the check in ExecuteCommand.
                    if (string.IsNullOrEmpty(lBoeUserSetting.StringValue))
                    {
                        lIsEnabled = true;
                        lIsVisibleInContextMenu = true;
                    }
                    else
                    {
                        var lBoeVersion = CnSession.Instance.BoeHandler.GetActiveBoeVersion();
                        if (lBoeVersion != null && lBoeVersion.Major >= 14)
                        {
                            lIsEnabled = true;
                            lIsVisibleInContextMenu = true;
                        }
                    }
                }
            }

            Visible = lIsVisible;
            Enabled = lIsEnabled;
            VisibleInContextMenu = lIsVisibleInContextMenu;
        }
        #endregion Command Members 
    }
}
