/*
 * Shows modal browse dialogs that let the user pick either a data source or a planning object, and
 * returns the chosen info object, or null on cancel, failed logon or error. Each public entry
 * point first makes sure a logon exists where one is needed. It then reuses a dialog that the
 * session caches under a command id, shows it modally and records "user at dialog" statistic
 * events in the active connectivity context, and also in the open-services context when that is a
 * different one. After the dialog it surfaces any exception the session has stored.
 * GetDataSourceInfo goes through ShowDataSourceDialog, which reworks the selection and adds it to
 * the recent list, while exceptions in the public methods are reported to the session messenger
 * instead of thrown.
 */
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.statistic;
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Logging;
using BiControls.Commands;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.core.main;
using BiControls.OpenDialogs.BrowsingModel;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.statistic;
using static dramevel.ip.bi.pioneer.common.utils.CoSharedConstants;
using System.Windows.Input;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.controls.uiservices
{
    /// <summary>
    /// Holds no fields, so every call depends only on its arguments and on the session singletons
    /// and their cached dialogs.
    /// </summary>
    public class CnDataSourceSelectorService : IDataSourceSelector
    {
        /// <summary>
        /// Returns the Clone() of the selected info rather than the object held by the dialog node,
        /// or null when logon fails, the user cancels or an exception is reported.
        /// </summary>
        public IDataSourceInfo GetDataSourceInfo(bool formulaMode = false, bool openDsMode = false)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoLogger.Write(string.Format("Start DoSelectQuery with formulaMode {0}", formulaMode), CoLogger.Severity.Verbose);

            try
            {
                // Logon has to happen before the dialog opens; on failure nothing is shown.
                if (!ForceBoeLogon())
                {
                    return null;
                }

                // The null-conditional passes a cancelled selection through as null, and the "as"
                // cast yields null if the clone is not an IDataSourceInfo.
                return ShowDataSourceDialog(formulaMode, openDsMode)?.Clone() as IDataSourceInfo;
            }
            catch (Exception ex)
            {
                // The error is shown to the user and execution falls through to the final return
                // null.
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
            }
            finally
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    CoLogger.Write("End DoSelectQuery", CoLogger.Severity.Verbose);
            }

            return null;
        }

        /// <summary>
        /// Opens a browse dialog limited to one planning object type and returns the selected
        /// CoPlanningObjectInfo only when the dialog closes with OK; otherwise, or on error, it
        /// returns null.
        /// </summary>
        public CoPlanningObjectInfo GetPlanningObjectInfo(ISystemInfo planningSysInfo, CoePlanningObjectType planningObjectType, CrModelApplication modelApplication)
        {
            CoPlanningObjectInfo result = null;

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoLogger.Write("Start GetPlanningObjectInfo", CoLogger.Severity.Verbose);

            try
            {
                ISystemInfo containerSysInfo;
                // With both a model application and a planning system, the work happens on a clone
                // bound to the open-services context, so the caller's ContextId stays untouched,
                // and the system is connected only if it is not already pooled.
                if (modelApplication != null && planningSysInfo != null)
                {
                    containerSysInfo = (ISystemInfo)planningSysInfo.Clone();
                    containerSysInfo.ContextId = CrSession.Instance.GetOpenServicesConnectivityContext().ContextId;

                    //Lets connect the planning system if we need.
                    if (!CrSession.Instance.ConnectionManager.IsPooled(containerSysInfo.Alias))
                    {
                        CrSession.Instance.ConnectionManager.Connect(new CoConnectionInfo(containerSysInfo));
                    }
                }
                else
                {
                    containerSysInfo = planningSysInfo;
                }

                bool login = true;

                // BOE logon is forced only when no planning system is given; with a system info,
                // login stays true.
                if (containerSysInfo == null)
                {
                    login = ForceBoeLogon();
                }

                if (!login)
                {
                    return null;
                }

                string dlgTitle = "";
                BrowsingObjectTypes browsingObjects = new BrowsingObjectTypes();
                // Builds the key of the cached dialog. A null modelApplication adds nothing after
                // the underscore, because string concatenation treats null as empty. Example:
                // runtime id "R1", Filter and handle 1234 give
                // "CnDataSourceSelectorService_R1_Filter_1234".
                string commandId = GetType().Name + "_" + modelApplication?.RuntimeId;
                string firstLevelFilter = null;

                // An unlisted type adds no browsing type, no suffix and no title, leaving the
                // title empty.
                switch (planningObjectType)
                {
                    case CoePlanningObjectType.ALVL:
                        browsingObjects.AddType("PlanningDeltaALVL");
                        dlgTitle = CoLanguageOptions.GetLocalizedText("tit.OpenPlannAlvl", "Open ALVL");
                        commandId += "_PlanningDeltaALVL";
                        break;

                    case CoePlanningObjectType.Filter:
                        browsingObjects.AddType("Filter");
                        dlgTitle = CoLanguageOptions.GetLocalizedText("tit.OpenPlannFilter", "Open Filter");
                        commandId += "_Filter";
                        break;

                    case CoePlanningObjectType.Function:
                        browsingObjects.AddType("PlanningFunction");
                        dlgTitle = CoLanguageOptions.GetLocalizedText("tit.OpenPlannFunction", "Open Planning Function");
                        commandId += "_PlanningFunction";
                        break;

                    case CoePlanningObjectType.Sequence:
                        browsingObjects.AddType("PlanningSequence");
                        dlgTitle = CoLanguageOptions.GetLocalizedText("tit.OpenPlannSequence", "Open Planning Sequence");
                        commandId += "_PlanningSequence";
                        break;

                    case CoePlanningObjectType.Model:
                        browsingObjects.AddType("PlanningModel");
                        dlgTitle = CoLanguageOptions.GetLocalizedText("tit.OpenPlannModel", "Open Planning Model");
                        commandId += "_PlanningModel";
                        // Only the Model case restricts the first browsing level, here to
                        // "Environments".
                        firstLevelFilter = "Environments";
                        break;
                }

                var mainHwnd = new IntPtr(CnSession.Instance.OfficeApplication.Hwnd);
                // Appending the window handle gives each Office window its own cached dialog.
                commandId += $"_{mainHwnd}";

                // Builds the browsing model from the system info, limited to the chosen object
                // types and the first-level filter, which stays null for every type except Model.
                var bm = BrowsingModelExtensions
                    .With(BrowsingModelExtensions
                    .With(containerSysInfo.ToBmProvider(), browsingObjects), firstLevelFilter).GetModel();

                //Checks if the dialog already exists.
                CnOpenBrowseDialog dialog = CnSession.Instance.RetrieveOpenBrowseDialog(commandId, null) as CnOpenBrowseDialog;

                // A dialog is built only on a cache miss; a cached one is shown with the model,
                // title and system info it was created with.
                if (dialog == null)
                {
                    if (containerSysInfo != null)
                    {

                        dialog = new CnOpenBrowseDialog(bm, true, true)
                        {
                            DialogTitle = dlgTitle,
                            SystemInfo = containerSysInfo
                        };
                    }
                    else
                    {
                        dialog = new CnOpenBrowseDialog(bm, true)
                        {
                            DialogTitle = dlgTitle
                        };
                    }

                    dialog.CommandProcessorName = CnSession.Instance.RetrieveOpenBrowseDialogCommandProcessorName(commandId);
                    // Stored under commandId so the next call with the same key finds this dialog.
                    CnSession.Instance.StoreOpenBrowseDialog(commandId, dialog);
                }

                CrConnectivityContext appContext = CrSession.Instance.ActiveConnectivityContext;
                CrConnectivityContext servicesContext = CrSession.Instance.GetOpenServicesConnectivityContext();
                ICoStatisticEvent appEvent = null, serviceEvent = null;

                if (appContext?.StatisticManager != null)
                {
                    appEvent = appContext.StatisticManager.StartEvent(CrStatisticManager.USER_AT_DIALOG, $"Open {planningObjectType}", true);
                }

                // The services context takes part only when it is a different object from the
                // active one and has a statistic manager; otherwise null is passed to
                // WithConnectivityContext.
                bool useServicesContext = appContext != servicesContext && servicesContext.StatisticManager != null;
                using (CrSession.Instance.WithConnectivityContext(useServicesContext ? servicesContext : null))
                {
                    if (useServicesContext)
                    {
                        // Each start here is paired with an EndEvent and EndApplicationStep after
                        // the dialog; serviceEvent stays null unless this branch ran.
                        servicesContext.StatisticManager.StartApplicationStep();
                        serviceEvent = servicesContext.StatisticManager.StartEvent(CrStatisticManager.USER_AT_DIALOG, $"Open {planningObjectType}", true);
                    }

                    // A using statement on a null expression does nothing, so the dialog still
                    // shows when profiling is unavailable or the services context is not in use.
                    using (useServicesContext ? CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Show Selector") : null)
                    {
                        // Blocks until the user closes the dialog.
                        dialog.ShowModalDialog();
                    }

                    if (serviceEvent != null)
                    {
                        servicesContext.StatisticManager.EndEvent(serviceEvent);
                        servicesContext.StatisticManager.EndApplicationStep();
                    }
                }

                if (appEvent != null)
                {
                    appContext.StatisticManager.EndEvent(appEvent);
                }

                // Any exception the session has stored surfaces here, after the statistic events
                // are closed, so the catch below reports it.
                CrSession.Instance.CheckThrowStoredException();

                if (dialog.SelectedNode != null)
                {
                    // A selected node whose InfoObject is not a planning object gives null through
                    // the "as" cast.
                    result = dialog.SelectedNode.InfoObject as CoPlanningObjectInfo;
                }

                // A selection made before Cancel is discarded, because only OK returns the result.
                return dialog.DialogResult == System.Windows.Forms.DialogResult.OK ? result : null;
            }
            catch (Exception ex)
            {
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
                return null;
            }
            finally
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    CoLogger.Write("End DoSelectQuery", CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Shows the shared data source dialog and turns the user's pick into an IDataSourceInfo,
        /// or null on cancel, a missing or wrong-typed selection, or a declined service choice.
        /// </summary>
        private IDataSourceInfo ShowDataSourceDialog(bool formulaMode, bool openDsMode = false)
        {
            // Builds the model from the default object types with a "Role" first-level filter.
            var bm = BrowsingModelExtensions.With(BrowsingObjectTypes.Default.ToBmProvider(), "Role").GetModel();
            //This key is valid for each OfficeApplication. Wheter it is excel or spreadsheet in Citrix
            var commandId = GetType().Name + "_SelectDataSource";
            // Formula mode gets its own cache key, because FormulaMode is set only when the dialog
            // is built.
            if (formulaMode)
            {
                commandId += "_FormulaMode";
            }

            // Unlike the planning path, the new model is passed to the lookup, and a cached dialog
            // is refreshed instead of rebuilt.
            CnOpenBrowseDialog dialog = CnSession.Instance.RetrieveOpenBrowseDialog(commandId, bm) as CnOpenBrowseDialog;

            if (dialog == null)
            {
                dialog = new CnOpenBrowseDialog(bm, true)
                {
                    FormulaMode = formulaMode,
                    DialogTitle = CoLanguageOptions.GetLocalizedText("tit.OpenQuery", "Select Data Source"),
                    CommandProcessorName = CnSession.Instance.RetrieveOpenBrowseDialogCommandProcessorName(commandId)
                };
                CnSession.Instance.StoreOpenBrowseDialog(commandId, dialog);
            }
            else
            {
                bool selectConnection = bm is ConnectionsBrowsingModel;
                // The first flag tells whether the model is a connections model; the second tells
                // whether it carries system info.
                dialog.Refresh(selectConnection, bm.SystemInfo != null);
            }

            if (openDsMode)
            {
                //Change the localized title, if we open a DS
                dialog.DialogTitle = CoLanguageOptions.GetLocalizedText("tit.OpenDataSource", "Open Data Source");
            }

            // Same statistic pairing as in GetPlanningObjectInfo, here labelled "Open Datasource"
            // and without profiling.
            CrConnectivityContext appContext = CnSession.Instance.ActiveConnectivityContext;
            CrConnectivityContext servicesContext = CnSession.Instance.GetOpenServicesConnectivityContext();
            ICoStatisticEvent appEvent = null, serviceEvent = null;

            if (appContext?.StatisticManager != null)
            {
                appEvent = appContext.StatisticManager.StartEvent(CrStatisticManager.USER_AT_DIALOG, "Open Datasource", true);
            }

            bool useServicesContext = appContext != servicesContext && servicesContext.StatisticManager != null;
            using (CrSession.Instance.WithConnectivityContext(useServicesContext ? servicesContext : null))
            {
                if (useServicesContext)
                {
                    servicesContext.StatisticManager.StartApplicationStep();
                    serviceEvent = servicesContext.StatisticManager.StartEvent(CrStatisticManager.USER_AT_DIALOG, "Open Datasource", true);
                }

                dialog.ShowModalDialog();

                if (serviceEvent != null)
                {
                    servicesContext.StatisticManager.EndEvent(serviceEvent);
                    servicesContext.StatisticManager.EndApplicationStep();
                }
            }

            if (appEvent != null)
            {
                appContext.StatisticManager.EndEvent(appEvent);
            }

            // Any stored exception propagates from here to the caller, which in GetDataSourceInfo
            // is the catch that reports it.
            CnSession.Instance.CheckThrowStoredException();

            // The result is read right after the modal call, before any later step.
            System.Windows.Forms.DialogResult result = dialog.DialogResult;

            //Make sure that modal dialogs are closed before calling WaitCursor
            CnSession.Instance.StartWaitCursor();

            // No selection yields null whatever the dialog result.
            if (dialog.SelectedNode == null)
            {
                return null;
            }

            IDataSourceInfo infoObject;
            // The assignment sits inside the condition; when the result is not OK,
            // short-circuiting skips the cast and infoObject stays unassigned on that path.
            if (result != System.Windows.Forms.DialogResult.OK || (infoObject = dialog.SelectedNode.InfoObject as IDataSourceInfo) == null)
            {
                return null;
            }

            // A data source picked under a planning model records that model's Id in BpcModel.
            if (dialog.SelectedNode.Parent?.InfoObject is CoPlanningObjectInfo parentInfoObject &&
                parentInfoObject.PlanningObjectType == CoePlanningObjectType.Model)
            {
                infoObject.BpcModel = parentInfoObject.Id;
            }

            // Replace Type=Cube by Type=Query and ID with !!R
            if (infoObject.Type == "Cube" && DataSourceConfiguration.Instance.UseDefaultRQueryInsteadOfCube.Value)
            {
                // Example: with the setting on, Type "Cube" and Id "ABC" become Type "Query" and
                // Id "!!RABC".
                infoObject.Type = "Query";
                infoObject.Id = "!!R" + infoObject.Id;
            }
            // Set on every accepted selection, so a non-formula pick is marked false.
            infoObject.IsFormulaDriven = formulaMode;

            // The CDS view and service name lookups apply only when the current model is a
            // BicsObjectsBrowsingModel.
            var bimodel = dialog.CurrentBrowsingModel as BicsObjectsBrowsingModel;
            if (bimodel != null)
            {
                infoObject.CdsViewName = bimodel.GetCdsViewName(infoObject.Id);
                // A null or empty list leaves Name unchanged, exactly one name is taken directly,
                // and several names go to the service-name command.
                var serviceNames = bimodel.GetServicesNames(infoObject.Id);
                //If there is only one, no need to show the ICebServiceSelector dialog, just set the info ;)
                if (serviceNames != null && serviceNames.Count == 1)
                {
                    infoObject.Name = serviceNames[0];
                }
                else if (serviceNames != null && serviceNames.Count > 1)
                {
                    // Runs a clone of the registered command as an inner command, handing it the
                    // names and the info object to fill.
                    var cmd = (CommandShowServiceNames)CnSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone(CoSharedConstants.COMMAND_SHOW_SERVICE_NAMES);
                    cmd.IsInnerCommand = true;
                    cmd.ServiceNames = serviceNames;
                    cmd.DataSourceInfo = infoObject;
                    CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);

                    if (!cmd.ExecutionResult)
                    {
                        // A declined or failed choice returns null, and the data source is not
                        // added to the recent list.
                        return null;
                    }
                }
            }

            // Only selections that reach this point are added to the recent data source list.
            CoDataSourceUtil.GetRecentDataSourceList().Add(infoObject);

            return infoObject;
        }

        /// <summary>
        /// Returns false only when a connection was attempted, failed, and logon is not marked
        /// skipped. Example: SAC sets LogonSkipped, does not connect and returns true, while
        /// BIPLegacy connects even when skipped and returns true even if that connection fails.
        /// </summary>
        public bool ForceBoeLogon()
        {
            bool result = true;

            if ((CnSession.Instance.PreferredPlatform == PlatformTypes.BIP && UtilitiesConfiguration.Instance.SkipLogonToBipDialog.Value) ||
                 CnSession.Instance.PreferredPlatform == PlatformTypes.SAC ||
                 CnSession.Instance.PreferredPlatform == PlatformTypes.BW)
            {
                // Nothing here resets LogonSkipped, so once set it stays set on the handler.
                CnSession.Instance.BoeHandler.LogonSkipped = true;
            }
            // BIPLegacy always attempts the connection, even when logon is marked as skipped.
            if (CnSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy || !CnSession.Instance.BoeHandler.LogonSkipped)
            {
                // Uses the active BOE system; otherwise it falls back to the first configured one,
                // or a new empty CoBoeSystemInfo, and marks it active.
                CoBoeSystemInfo activeBoeSysInfo = CnSession.Instance.BoeHandler.GetActiveBoeSystem();
                if (activeBoeSysInfo == null)
                {
                    activeBoeSysInfo = CnSession.Instance.BoeHandler.GetFirstBOESystem() ?? new CoBoeSystemInfo();
                    activeBoeSysInfo.Active = true;
                }

                // The BOE system is bound to the open-services context before connecting.
                activeBoeSysInfo.ContextId = CrSession.Instance.GetOpenServicesConnectivityContext().ContextId;

                CoConnectionInfo connInfo = new CoConnectionInfo(activeBoeSysInfo);
                if (!CnSession.Instance.ConnectionManager.Connect(connInfo) && !CnSession.Instance.BoeHandler.LogonSkipped)
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
