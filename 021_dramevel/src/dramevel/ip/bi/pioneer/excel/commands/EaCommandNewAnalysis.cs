/*
 * Starts a new analysis from a data source, asking the selector for one if none was preset. With
 * no default workbook path configured, it reuses the active workbook if that workbook is empty or
 * adds a new one, then runs the formula or query insert command as an inner command. With a
 * default path, it opens that file as a template and hands the data source to the template's
 * fillable, first or newly created data provider. It then clears that provider's crosstab cells
 * and refreshes. If the run fails, the workbook it created or reused is closed without saving. If
 * it succeeds, any remaining empty workbook is closed. Screen updating is off during the run and
 * is turned back on in finally.
 */
using System;
using System.IO;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Logging;



namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandNewAnalysis : CoCommandBase
    {
        /// <summary>
        /// Source to analyze. When it is null at execution, the selector's result is stored here.
        /// </summary>
        protected internal IDataSourceInfo DataSourceInfo { get; set; }
       
        protected override void Init()
        {
            Init(CoSharedConstants.NewAnalysis, -1, CoLanguageOptions.GetLocalizedText("btn.entscr.defAna.lbl", "Analysis"));
        }


        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = false;
            // Not undoable and not tied to the current context.
            IsUndoable = false;
            Enabled = true;
            Visible = true;
        }

        public EaCommandNewAnalysis(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }


        public EaCommandNewAnalysis(CoCommandBase command)
            : base(command)
        {
        }


        /// <summary>
        /// The command is always enabled and visible.
        /// </summary>
        public override void UpdateVisibleState()
        {
            Enabled = true;
            Visible = true;
        }

        protected override bool ExecuteCommand()
        {
            bool returnValue = false;
            IWorkbook workbookForNewAnalysis = null;
            IWorkbook emptyWorkbookForClose = null;
            try
            {
                // Switched off for the whole run; the finally block turns it back on even after an
                // exception.
                EaSession.Instance.XlApplication.ScreenUpdating = false;
                if (null == DataSourceInfo)
                {
                    //ask for connection and dataprovider/selection => DataSourceInfo
                    DataSourceInfo = CrSession.Instance.DataSourceSelector.GetDataSourceInfo(false, true);
                }

                if (null != DataSourceInfo)
                {
                    // The active workbook counts as empty only when it has no path and Saved is
                    // true, meaning it was never stored and has no pending edits.
                    emptyWorkbookForClose = EaSession.Instance.XlApplication.ActiveWorkbook;
                    if ((null != emptyWorkbookForClose) && (String.IsNullOrEmpty(emptyWorkbookForClose.Path)) && (emptyWorkbookForClose.Saved))
                    {
                        CoLogger.Write("Found empty workbook: '" + emptyWorkbookForClose.Name + "'", CoLogger.Severity.Verbose);
                    }
                    else
                    {
                        CoLogger.Write(string.Format("Active workbook: wb.Name='{0}' wb.Path='{1}' wb.Saved={2}", emptyWorkbookForClose?.Name, emptyWorkbookForClose?.Path, emptyWorkbookForClose?.Saved), CoLogger.Severity.Verbose);
                        // Any other active workbook is only logged and is never closed by this
                        // command.
                        emptyWorkbookForClose = null;
                    }

                    string defaultEmptyWorkbookPath = DocumentConfiguration.Instance.DefaultWorkbookPath.Value;
                    if (String.IsNullOrEmpty(defaultEmptyWorkbookPath))
                    {
                        // Clearing emptyWorkbookForClose after reuse keeps the finally block from
                        // closing the workbook that now holds the analysis.
                        if (emptyWorkbookForClose != null)
                        {
                            //reuse empty workbook
                            workbookForNewAnalysis = emptyWorkbookForClose;
                            emptyWorkbookForClose = null;
                        }
                        else
                        {
                            CoLogger.Write("Creating new empty workbook before inserting query", CoLogger.Severity.Verbose);
                            workbookForNewAnalysis = (IWorkbook)EaSession.Instance.XlApplication.Workbooks.Add();
                        }
                        // Formula-driven sources use the formula insert command and all others use
                        // the query insert command. Both are cast to CrCommandInsertQuery and
                        // cloned with the main processor's context.
                        string command = DataSourceInfo.IsFormulaDriven ? CrCommandConstants.InsertFormulaDataSource : CrCommandConstants.InsertQuery;
                        CrCommandInsertQuery commandInsQuery = (CrCommandInsertQuery)EaSession.Instance.GetStaticCommandById(command).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
                        commandInsQuery.IsInnerCommand = true;
                        commandInsQuery.DataSourceInfo = DataSourceInfo;
                        commandInsQuery.IsForcingExecution = true;
                        EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(commandInsQuery);
                        // The inner command's ExecutionResult decides success, and with it whether
                        // the new workbook is kept.
                        returnValue = commandInsQuery.ExecutionResult;
                    }
                    else
                    {
                        // Environment variables in the configured path, such as %USERPROFILE%, are
                        // expanded before the existence check.
                        defaultEmptyWorkbookPath = Environment.ExpandEnvironmentVariables(defaultEmptyWorkbookPath);
                        CoLogger.Write("Using default workbook " + defaultEmptyWorkbookPath, CoLogger.Severity.Verbose);
                        var fileInfo = new FileInfo(defaultEmptyWorkbookPath);
                        if (fileInfo.Exists)
                        {
                            try
                            {
                                workbookForNewAnalysis = EaSession.Instance.XlApplication.Workbooks.Add(defaultEmptyWorkbookPath);
                            }
                            catch (Exception ex)
                            {
                                // An open failure is reported and logged. workbookForNewAnalysis
                                // stays null, so the template steps are skipped and the result
                                // stays false.
                                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, 103045) { Var1 = defaultEmptyWorkbookPath });
                                CoLogger.Write("Exception while opening default workbook", ex, CoLogger.Severity.Error, null, false);
                            }
                            if (workbookForNewAnalysis != null)
                            {
                                // Reads the active workbook application after the template is
                                // opened and gives it a connectivity context. The statistics and
                                // planning-system steps below depend on that context.
                                EaModelWbApplication modelWbApplication = EaSession.Instance.ActiveWbApplication;
                                modelWbApplication.AssignConnectivityContext(false);
                                CrStatisticManager statManager = modelWbApplication.ConnectivityContext.StatisticManager;
                                statManager.ScenarioType = "OPEN QUERY";
                                statManager.DocumentName = modelWbApplication.Document.Name;
                                // The design-time planning system is replaced only by a
                                // planning-capable system that the application does not already
                                // use.
                                ExchangePlanningSystem(modelWbApplication, DataSourceInfo?.SystemInfo);
                                
                                //avoid AddIn startup exception when no datafetch command is available in the template
                                CrDataProviderManager dpManager = modelWbApplication.DataProviderManager;
                                // Provider choice: a fillable provider if one exists, else the
                                // first by index, else a new provider with SyncRequested off,
                                // announced with a success message.
                                var dp = dpManager.TryGetFillable1();
                                if (dp == null)
                                {
                                    if (dpManager.Count > 0)
                                    {
                                        dp = (dpManager.GetDataProviderByIndex(0));
                                    }
                                    else
                                    {
                                        EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, 105067));
                                        string dpKey = dpManager.GeneratedNewDpKey();
                                        dp = dpManager.CreateDataProvider(dpKey);                                        
										dp.SyncRequested = false;
                                    }
                                }
                                if (dp != null)
                                {
                                    dp.SetDataSourceInfo(DataSourceInfo);
                                    // Clears the cells of every crosstab bound to this provider
                                    // before the refresh below.
                                    ClearCrosstabsForDataSource(dp);
                                }
                                // With RefreshOnOpen the general refresh command runs. Otherwise
                                // only the chosen provider is refreshed. With no provider at all,
                                // the result stays false.
                                if (modelWbApplication.RefreshOnOpen.BoolValue)
                                {
                                    //..and execute it
                                    CoCommandBase refreshCommand = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone(CrCommandConstants.Refresh);
                                    refreshCommand.IsInnerCommand = true;
                                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(refreshCommand);
                                    returnValue = refreshCommand.ExecutionResult;
                                }
                                else
                                {
                                    if (dp != null)
                                    {
                                        CommandProcessor.DisplayBusy(true, this);
                                        CrCommandRefreshSingleDp refreshCommand = (CrCommandRefreshSingleDp)CrSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone(CrCommandConstants.RefreshSingleDp);
                                        refreshCommand.IsInnerCommand = true;
                                        refreshCommand.DpKey = dp.Key.StringValue;
                                        CrSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(refreshCommand);
                                        returnValue = refreshCommand.ExecutionResult;
                                    }                                    
                                }
                            }
                        }
                        else
                        {
                            // A missing template file is reported with its expanded path. No
                            // workbook is opened, so the command returns false.
                            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, 105066) { Var1 = defaultEmptyWorkbookPath });
                        }
                    }
                }
                
                // A failed run closes the workbook it created or reused, so no half-filled
                // analysis stays open.
                if (!returnValue && workbookForNewAnalysis != null)
                {
                    CloseWorkbook(ref workbookForNewAnalysis);
                }
                // After a successful run, a hidden active task pane is made visible.
                if (null != workbookForNewAnalysis)
                {
                    CnAbstractTaskpaneBase panel = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();
                    if ( (null != panel ) && (false == panel.Visible) )
                    {
                        panel.Visible = true;
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception is shown as an error message, and the workbook meant for the
                // analysis is discarded.
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e));
                CloseWorkbook(ref workbookForNewAnalysis);
            }
            finally
            {
                CoLogger.Write(String.Format("Checking if empty workbook has to be closed? result of command={0}, wb.Name='{1}'", returnValue, emptyWorkbookForClose?.Name), CoLogger.Severity.Verbose);
                // The empty workbook that was found is closed only on success, once a different
                // workbook holds the analysis. On failure the user keeps it.
                if (returnValue && emptyWorkbookForClose != null)
                {
                    CloseWorkbook(ref emptyWorkbookForClose);
                }
                EaSession.Instance.XlApplication.ScreenUpdating = true;
            }
            return returnValue;
        }

        private void ExchangePlanningSystem(EaModelWbApplication modelWbApplication, ISystemInfo systemInfo)
        {
            // Returns early for a null or non-planning system, a null application, or a system the
            // application already uses. Otherwise it stores a clone as the design-time planning
            // system.
            if (systemInfo == null)
            {
                return;
            }
            if (!systemInfo.SupportsPlanning)
            {
                return;
            }
            if (modelWbApplication == null)
            {
                return;
            }
            if (modelWbApplication.IsPlanningSystemInfo(systemInfo, false))
            {
                return;
            }
            modelWbApplication.PlanningSystemDesignTime.Value = systemInfo.Clone();
        }

        /// <summary>
        /// Presets the source so ExecuteCommand skips the selector.
        /// </summary>
        public void SetDataSourceInfo(IDataSourceInfo dataSourceInfo)
        {
            DataSourceInfo = dataSourceInfo;
        }

        private void ClearCrosstabsForDataSource(ICrDataProvider dataProvider)
        {
            // Only grid items with a range are cleared. A null Excel range from GetXlRange is
            // skipped.
            foreach (CrModelItem crModelItem in dataProvider.ItemList)
            {
                EaItemGrid crosstab = crModelItem as EaItemGrid;
                if (null != crosstab && null != crosstab.EaRange)
                {
                    crosstab.EaRange.GetXlRange()?.Clear();
                }
            }
        }

        /// <summary>
        /// Marks the workbook as saved so Excel does not ask to save it, removes it from the
        /// session and closes it. A failing Close is only logged. The reference is set to null so
        /// later checks in ExecuteCommand treat the workbook as gone.
        /// </summary>
        private void CloseWorkbook(ref IWorkbook workbook)
        {
            if (workbook == null)
            {
                return;
            }
            CoLogger.Write("Setting Workbook.Saved = true", CoLogger.Severity.Information);
            workbook.Saved = true;
            EaSession.Instance.RemoveWorkbook(workbook);
            
            try
            {
                workbook.Close();
            }
            catch (Exception e)
            {
                CoLogger.Write("Exception when closing workbook", e, CoLogger.Severity.Warning, null, false);
            }
            workbook = null;
        }
    }



}
