using dramevel.ip.bi.pioneer.core.commands;
using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Class to execute the command insert query from recent value list
    /// </summary>
    [Serializable()]
    public class EaCommandValueListInsertQueryFromRecentList : CoCommandValueListBase, ICoObjectParameterOwner
    {
        /// <summary>
        /// stores the insert command info of the last command executed
        /// </summary>
        protected CrCommandInsertQuery _insertCommand = null;


        /// <summary>
        /// Initialized the comand
        /// </summary>
        protected override void Init()
        {
            // Command name and localized "Insert" label; the icon id is -1 because each list entry
            // carries its own icon, set in CreateDataSourceList.
            Init(CoSharedConstants.InsertQueryFromRecentList, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.dc.source.lbl", "Insert"));
        }

        /// <summary>
        /// Initialized the command
        /// </summary>
        /// <param name="name">unique name of the command</param>
        /// <param name="iconId">icon id referring to a concrete image id</param>
        /// <param name="text">display text</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            // The command changes the workbook and is undoable, so the processor records it and
            // routes Undo/Redo through _insertCommand.
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            IsUndoable = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;

            // get the OnDataSourceChanges notifications when the recently used data sources change
            CoDataSourceUtil.GetRecentDataSourceList().ListChanged += OnDataSourceChanges;

            // create the values list - function can be called again
            CreateDataSourceList();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandProcessor"></param>
        public EaCommandValueListInsertQueryFromRecentList(CoCommandProcessor commandProcessor)
                : base(commandProcessor)
        {
            // Only the processor-based constructor sets AlwaysUpdate; copies made from another
            // command leave it at the base default.
            AlwaysUpdate = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command"></param>
        public EaCommandValueListInsertQueryFromRecentList(CoCommandBase command)
                : base(command)
        {
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Inserting is offered only on an empty area (EaEmpty) of a sheet that is not
            // protected; a null context or view disables it.
            EaEmpty lEmptyMO = commandContext?.FirstView?.ModelObject as EaEmpty;
            Enabled = lEmptyMO != null && !lEmptyMO.WorksheetProtected();
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // if the information about the last exectuted command is not filled
                // get default storage
                if (_insertCommand == null)
                {
                    return base.UndoRedoDisplayText;
                }

                return _insertCommand.UndoRedoDisplayText;
            }
        }

        /// <summary>
        /// Inserts the selected data source of the recent list
        /// </summary>
        protected override bool ExecuteCommand()
        {
            var lResult = false;

            // get the typed value list
            try
            {
                // The list is read again at execution time, so Index refers to the list as it is
                // now; Index counts only the entries that CreateDataSourceList shows, and one past
                // them throws, which the catch below reports.
                RecentList<IDataSourceInfo> lList = CoDataSourceUtil.GetRecentDataSourceListForPreferredPlatform();

                if (lList.Count == 0)
                {
                    return false;
                }

                // A clone is changed, so setting ContextId and the runtime id below never alters
                // the entry kept in the recent list.
                IDataSourceInfo lDataSourceInfo = (IDataSourceInfo)((ICloneable)lList.Where(x => x?.SystemInfo?.SystemId != null).ElementAt(Index)).Clone();

                // Falls back to the application of the selected model object when no application
                // is active; both may be null, and then no context id is set.
                var app = CrSession.Instance.ActiveApplication ?? CrTypes.Instance.TryGetCrModelApplication(CommandContext?.FirstView?.ModelObject);
                app?.AssignConnectivityContext(false);
                var systemInfoContextId = app?.ConnectivityContext?.ContextId;
                if (!string.IsNullOrWhiteSpace(systemInfoContextId))
                {
                    CoLogger.Write($"Setting DS {lDataSourceInfo.DisplayName} SysInfo ContextId to '{systemInfoContextId}'",
                                  CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    lDataSourceInfo.SystemInfo.ContextId = systemInfoContextId;
                }

                // The runtime id is set after ContextId so it is derived from the adjusted system
                // info.
                CrSession.Instance.GetConnectionManager()?.SetSystemRuntimeId(lDataSourceInfo.SystemInfo);


                // A source that cannot be refreshed, either from the provider or from BOE, is not
                // inserted.
                if (!TryToRefreshDataSourceInfoFromSystemInfoProvider(lDataSourceInfo))
                {
                    return false;
                }

                string lFormulaBasedQueryCommand = "dramevel.ip.bi.pioneer.core.command.insertFormulaDataSource";
                string lQueryCommand = "dramevel.ip.bi.pioneer.core.command.insertQuery";

                // create the command
                string lCommandId = lDataSourceInfo.IsFormulaDriven ? lFormulaBasedQueryCommand : lQueryCommand;
                CrCommandInsertQuery lInsertCommand =
                    (CrCommandInsertQuery)EaSession.Instance.GetStaticCommandById(lCommandId)
                    .Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);

                // set the data source accordingly
                lInsertCommand.DataSourceInfo = lDataSourceInfo;

                // The inner command is forced to run, which is needed because this wrapper has
                // already decided to insert.
                lInsertCommand.IsForcingExecution = true;

                // enable the support for command tracking
                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(lInsertCommand);

                // store the information for the last executed command
                if (lInsertCommand.ExecutionResult)
                {
                    // Adding moves the source to the top of the recent list and raises
                    // ListChanged, which rebuilds Values; Index 0 then points at that same entry.
                    CoDataSourceUtil.GetRecentDataSourceList().Add(lInsertCommand.DataSourceInfo);
                    Index = 0;
                    _insertCommand = lInsertCommand;
                }

                lResult = lInsertCommand.ExecutionResult;
            }
            catch (Exception ex)
            {
                // Exceptions are reported as error messages rather than thrown, and the method
                // returns false.
                EaSession.Instance.ExceptionHelper.TrySuppressException(
                    ex,
                    new CoMessengerConfig(CoeMessageType.Error, ex),
                    CoLogger.Severity.Error,
                    true);
            }

            return lResult;
        }

        private static bool TryToRefreshDataSourceInfoFromSystemInfoProvider(IDataSourceInfo dataSourceInfo)
        {
            if (dataSourceInfo.IsSystemInfoProvidedBySystemInfoProvider)
            {
                return core.Connections.SystemInfoProvider.SystemInfoFromSystemInfoProviderRefresher.UpdateDataSourceInfoFromSystemInfoProvider(dataSourceInfo, CrSession.Instance.ActiveApplication, null);
            }
            // This reassigns only the local parameter; the caller's object is not replaced, and
            // only the null check on the result is used.
            dataSourceInfo = CrSession.Instance.BoeHandler.RefreshDataSourceFromBoe(dataSourceInfo);
            return dataSourceInfo != null;
        }

        /// <summary>
        /// Undo the last command execution
        /// </summary>
        public override bool Undo()
        {
            // Undo and redo delegate to the last successful inner insert; before one exists they
            // return false.
            return (_insertCommand != null) && _insertCommand.Undo();
        }

        /// <summary>
        /// Redo the last command execution
        /// </summary>
        public override bool Redo()
        {
            return (_insertCommand != null) && _insertCommand.Redo();
        }

        /// <summary>
        /// Creates the list of possible values
        /// </summary>
        private void CreateDataSourceList()
        {
            Values.Clear();
            bool lTechValues = CnSession.Instance.PreferredPlatform == PlatformTypes.BIP;
            foreach (var lDataSource in CoDataSourceUtil.GetRecentDataSourceListForPreferredPlatform())
            {
                // Entries without a system id are skipped, so Values can be shorter than the
                // recent list; ExecuteCommand skips the same entries, so Index still matches.
                if (lDataSource == null || lDataSource.SystemInfo?.SystemId == null)
                {
                    continue;
                }

                var displayName = lDataSource.GetDisplayName(lTechValues);
                var tooltip = lDataSource.GetTooltipForRecentList(lTechValues);
                var value = new CoCommandValue(displayName) { ToolTip = tooltip };
                if (lDataSource.IsFormulaDriven)
                {
                    // Office version 15 and later use the newer icon set; a null application or
                    // version compares false and picks the older icon.
                    value.IconID = (int?)CrCofGlobals.CofApplication?.OfficeVersion >= 15 ? 240 : 178;
                }
                else
                {
                    value.IconID = (int?)CrCofGlobals.CofApplication?.OfficeVersion >= 15 ? 241 : 179;
                }

                Values.Add(value);
            }
        }

        /// <summary>
        /// Rebuilds the displayed values and tells listeners the selection changed so the ribbon
        /// refreshes.
        /// </summary>
        private void OnDataSourceChanges()
        {
            CreateDataSourceList();
            OnCommandChanged(
                new CoCommandChangedEventArgs(
                    CoeCommandChangedFlags.Values));
        }

        /// <summary>
        /// Returns the underlying object
        /// </summary>
        public object Parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }
        private object _parameter;

        protected override void Dispose(bool disposing)
        {
            // Detaches from the static recent list; without this the list would keep the disposed
            // command alive and keep calling it.
            CoDataSourceUtil.GetRecentDataSourceList().ListChanged -= OnDataSourceChanges;
            base.Dispose(disposing);
        }
    }
}
