using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.utils
{
    public static class ModelApplicationExtensions
    {
        /// <summary>
        /// Is the NewLines Check used in this ModelApplication?
        /// </summary>
        public static bool IsNewLinesCheckModeUsed(this CrModelApplication app)
        {
            // No item manager means no grids, so the feature counts as unused.
            if (app.ItemManager == null)
                return false;

            foreach (var kv in app.ItemManager.Items)
            {
                // Any grid whose mode is not "NONE" marks the feature as used.
                if (kv.Value is CrModelItemGrid item && item.NewLineCheckMode.StringValue != "NONE")
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Is the PromptsVisibility used in this ModelApplication?
        /// </summary>
        public static bool IsPromptsVisibilityUsed(this CrModelApplication app)
        {
            if (app.PromptsDialogState != null)
            {
                foreach (var item in app.PromptsDialogState)
                {
                    // One hidden prompt is enough to count the visibility option as used.
                    if (!item.Visibility)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Is the RepeatTitles used in this ModelApplication?
        /// </summary>
        public static bool IsRepeatTitlesUsed(this CrModelApplication app)
        {
            if (app.ItemManager == null)
                return false;

            foreach (var kv in app.ItemManager.Items)
            {
                if (kv.Value is CrModelItemGrid item && item.DisplayRepeatedTitles.BoolValue == true)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Is the CDS service name used in this ModelApplication?
        /// </summary>
        public static bool IsCdsServiceNameUsed(this CrModelApplication app)
        {
            // Unlike the later checks, these assume DataProviderManager is not null.
            return app.DataProviderManager.Any(dataProvider => !string.IsNullOrEmpty(dataProvider.DataSourceInfo?.ServiceName));
        }
        /// <summary>
        /// Is the system type used in this ModelApplication?
        /// </summary>
        public static bool IsSystemTypeUsed(this CrModelApplication app, SystemType type)
        {
            return app.DataProviderManager.Any(dataProvider => dataProvider.DataSourceInfo?.SystemInfo?.SystemType == type);
        }

        /// <summary>
        /// Is the option ShowScalingFactorInAsyFormulaMode used in this ModelApplication?
        /// </summary>
        public static bool IsShowScalingFactorInAsyFormulaModeUsed(this CrModelApplication app)
        {
            return app.DataProviderManager.Any(dataProvider => dataProvider.ShowScalingFactorInAsyFormulaMode);
        }

        /// <summary>
        /// Is the option ShowUnitsInAsyFormulaMode used in this ModelApplication?
        /// </summary>
        public static bool IsShowUnitsInAsyFormulaModeUsed(this CrModelApplication app)
        {
            return app.DataProviderManager.Any(dataProvider => dataProvider.ShowUnitsInAsyFormulaMode);
        }

        /// <summary>
        /// Is ICustomAttribute used in this ModelApplication
        /// </summary>
        public static bool IsBicsICustomTextSupportUsed(this CrModelApplication app)
        {
            return app.DataProviderManager != null && app.DataProviderManager.Any(dataProvider => dataProvider.IsBicsICustomTextSupportUsed());
        }

        /// <summary>
        /// Is adhoc hierarchies used in this ModelApplication?
        /// </summary>
        public static bool IsAdhocHierarchiesUsed(this CrModelApplication app)
        {
            return app.DataProviderManager != null && app.DataProviderManager.Any(dataProvider => dataProvider.IsAdhocHierarchiesUsed());
        }

        /// <summary>
        /// Is BW comment used in this ModelApplication?
        /// </summary>
        public static bool IsBwCommentsUsed(this CrModelApplication app)
        {
            return app.DataProviderManager.Any(dataProvider => CrDocumentApplicationService.TryGetAssignedDocumentApplication(dataProvider) != null);
        }


        public static bool IsSystemInfoProvidersUsed(this CrModelApplication app)
        {
            // Null provider list compares as false, so it reads as unused.
            return app.DataProviderManager.SystemInfoProviders?.Count > 0;
        }

        /// <summary>
        /// Returns the CrQueryView of the CrQueryViewManger based on the given refKey
        /// </summary>
        /// <param name="app"></param>
        /// <param name="refKey"></param>
        /// <returns></returns>
        public static CrQueryView GetQueryView(this CrModelApplication app, string refKey)
        {
            CrQueryView crQueryView = null;

            // The refKey carries the data provider key first; the object id part is split off and
            // not used here.
            string dpKey = CrBicsFactory.SplitRefKey(refKey, out string objectId);

            // Logical: Refkey is nor the QueryViewManagerKey, but the DataProviderKey
            var dp = app.DataProviderManager.GetDataProvider(dpKey);
            if (dp?.CrQueryView != null)
            {
                crQueryView = dp.CrQueryView;
            }

            return crQueryView;
        }
        public static ICoModel GetModelByModelInfo(this CrModelApplication app, CoModelFactoryInfo modelFactoryInfo)
        {
            ICoModel result = null;
            Type type = null;

            try
            {
                // If the type cannot be resolved, type stays null and every IsAssignableFrom test
                // below is false, so the result is null.
                type = Type.GetType(modelFactoryInfo.TypeString);
            }
            catch (Exception)
            {
                // in Oo2007 Some UmObjectManager-Object Types are not known
                // we just ignore the exception and have the Object not in modelFactorie (and thus not converted later...)
            }

            // Order matters: the first matching branch wins, so a type matching several bases
            // resolves by the earliest test.
            if (typeof(ICrDataProvider).IsAssignableFrom(type))
            {
                result = app.DataProviderManager.GetDataProvider(modelFactoryInfo.Key);
            }
            else if (typeof(CrModelItem).IsAssignableFrom(type))
            {
                result = app.ItemManager.GetItem(modelFactoryInfo.Key);
            }
            else if (typeof(CrItemContainer).IsAssignableFrom(type))
            {
                result = app.ItemManager.GetContainerByModelKey(modelFactoryInfo.Key);
            }
            else if (typeof(CrModelApplication).IsAssignableFrom(type))
            {
                result = app;
            }
            else if (typeof(CrVariableContainer).IsAssignableFrom(type))
            {
                result = app.VariableContainer;
            }
            else if (typeof(CrPlanningFunctionUsage).IsAssignableFrom(type) || typeof(CrPlanningSequenceUsage).IsAssignableFrom(type))
            {
                result = app.PlanningObjectManager.GetPlanObject(modelFactoryInfo.Key);
            }
            else if (typeof(CrQvCharacteristicValues).IsAssignableFrom(type))
            {
                // The values object is rebuilt around the characteristic looked up with the same
                // key, resolved through a recursive call.
                var fromModelFactoryInfo = new CoModelFactoryInfo(modelFactoryInfo.Key, typeof(CrQvCharacteristic).AssemblyQualifiedName);
                CrQvCharacteristic crQvCharacteristic = app.GetModelByModelInfo(fromModelFactoryInfo) as CrQvCharacteristic;
                return new CrQvCharacteristicValues() { Characteristic = crQvCharacteristic };
            }
            // If the type is a subclass of CrBicsBase, the model has been created by a user; the wrapper does not exist
            // PROZESSO-1835
            else if (type != null && type.IsSubclassOf(typeof(CrBicsBase)))
            {
                // The lookup uses the session's active application, not app, so it only finds
                // wrappers when app is the active one.
                CrQueryView queryView = GetQueryView(CrSession.Instance.ActiveApplication, modelFactoryInfo.Key);
                CrBicsBase wrapper = queryView?.GetBicsWrapper(modelFactoryInfo.Key, type);
                if (wrapper != null)
                {
                    result = wrapper;
                }
            }

            return result;
        }

        /// <summary>
        /// Update the planning systems
        /// </summary>
        /// <param name="systemInfo"></param>
        public static void UpdatePlanningSystems(this CrModelApplication app, ISystemInfo systemInfo)
        {
            // Nothing is updated unless the incoming info has a CUID that matches the design-time
            // planning system's CUID.
            if (systemInfo == null)
                return;
            if (string.IsNullOrEmpty(systemInfo.BoeCuid))
                return;

            var designModel = app.PlanningSystemDesignTime;
            var designSysInfo = designModel?.SystemInfo;
            if (designSysInfo == null)
                return;
            if (designSysInfo.BoeCuid != systemInfo.BoeCuid)
                return;

            var runtimeModel = app.PlanningSystemRuntime;
            if (runtimeModel == null)
                return;
            var planSysInfo = runtimeModel.SystemInfo;
            // The flag is cleared for the whole update and restored in finally, so the early
            // returns inside the try still switch it back on.
            try
            {
                app.ResetPlanningModelOnChange = false;
                // With no runtime system yet, only the design-time model takes the new info; the
                // runtime model stays empty.
                if (planSysInfo == null)
                {
                    designModel.SystemInfo = systemInfo;
                    return;
                }
                // A runtime system with a different CUID is left alone, and then the design-time
                // model is not updated either, so the two stay as they were rather than drifting
                // apart.
                if (planSysInfo.BoeCuid != systemInfo.BoeCuid)
                    return;
                // Runtime is set before design time; both end up holding the same instance.
                runtimeModel.SystemInfo = systemInfo;
                designModel.SystemInfo = systemInfo;
            }
            finally
            {
                app.ResetPlanningModelOnChange = true;
            }

        }

        public static DrameVel.Cof.Framework.Utils.Collections.OrderedDictionary<string, ICrDataProvider> GetDataProvidersForDimension(this CrModelApplication app, string dimensionName)
        {
            var dataProviders = new DrameVel.Cof.Framework.Utils.Collections.OrderedDictionary<string, ICrDataProvider>();
            // An empty dimension name returns an empty dictionary, never null.
            if (string.IsNullOrEmpty(dimensionName))
            {
                return dataProviders;
            }

            foreach (var dataProvider in app.DataProviderManager)
            {
                if (dataProvider.CrQueryView?.QueryView != null)
                {
                    var charac = dataProvider.CrQueryView.QueryView.getCharacteristic(dimensionName);
                    if (charac != null)
                    {
                        var crQvCharacteristic = dataProvider.CrQueryView.GetCharacteristic(charac);
                        // Characteristics that depend on dimension synchronization are skipped;
                        // results keep data provider order, keyed by data provider key.
                        if (crQvCharacteristic != null && !crQvCharacteristic.IsDimensionSynchronizationDependent)
                        {
                            dataProviders.Add(dataProvider.Key.StringValue, dataProvider);
                        }
                    }
                }
            }

            return dataProviders;
        }

        /// <summary>
        /// Checks if the application has new data at the client, that are not yet submitted
        /// </summary>
        /// <param name="app"></param>
        /// <param name="ignoreCleanFlag">Must be true for save process, false for submit and other points</param>
        /// <returns></returns>
        public static bool HasNewValuesAtClient(this CrModelApplication app, bool ignoreCleanFlag = false)
        {
            bool newDataAtClient = app.DataProviderManager.HasNewValuesAtClient(ignoreCleanFlag);

            // Without new-lines check support, only the data providers' values count; grid new
            // lines are ignored.
            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupported(app))
            {
                return newDataAtClient;
            }

            return app.ItemManager.HasNewValuesAtClient() || newDataAtClient;
        }

        /// <summary>
        /// Checks the new values of new grid lines. Detects if there are new lines with empty values and values have been submitted to the buffer.
        /// </summary>
        /// <param name="forceCheck">Force check: e.g. during save/distribution process</param>
        /// <param name="transferValues">Determines whether new values will be transfered to the server or not</param>
        /// <param name="ignoreEmptyCells">If this parameter is true the function does not check empty cells</param>
        /// <param name="checkNewLineValuesTransfer">Determines whether the user is asked if should send new lines values to the server or not</param>
        /// <returns>False if the user aborts the process. Otherwise true</returns>
        public static bool CheckNewValuesOfNewLines(this CrModelApplication app, bool forceCheck, bool transferValues, bool ignoreEmptyCells = false, bool checkNewLineValuesTransfer = false)
        {
            // Unsupported means nothing to check, so the process continues as if the user had
            // agreed.
            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupported(app))
                return true;

            return app.ItemManager.CheckNewValuesOfNewLines(forceCheck, transferValues, ignoreEmptyCells, checkNewLineValuesTransfer);
        }

        /// <summary>
        /// Skips saving new lines data to buffer exactly once for all grids with empty new line model if no service uses the new lines buffer
        /// </summary>
        public static void SkipNextSaveNewLinesToBuffer(this CrModelApplication app)
        {
            if (CrNewLinesCheckService.IsNewLinesCheckServiceSupported(app))
            {
                app.ItemManager.SkipNextSaveNewLinesToBufferForGridsWithEmptyNewLines();
            }
        }

        /// <summary>
        /// Checks if the key is free (returns true), otherwise false
        /// </summary>
        /// <param name="app"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool CheckFreeKey(this CrModelApplication app, string key)
        {
            bool result = true;
            if (string.IsNullOrEmpty(key))
                return false;
            // "ALL" is reserved and never a free key, as is an empty key.
            if ("ALL" == key)
                return false;
            // A key is taken if a planning object or a data provider already uses it.
            if (app.PlanningObjectManager.GetPlanObject(key) != null)
                result = false;
            else if (app.ModelApplication.DataProviderManager.GetDataProvider(key) != null)
                result = false;

            return result;
        }

        /// <summary>
        /// Close the connection to the given system.
        /// Affects all planning functions and queries with this system
        /// </summary>
        /// <param name="app"></param>
        /// <param name="systemAlias">SyystemInfos.Alias value</param>
        public static void CloseConnection(this CrModelApplication app, string systemAlias)
        {
            // Queries on this system
            foreach (var dp in app.DataProviderManager)
            {
                // Matching is by alias only; every data provider is assumed to have a
                // DataSourceInfo with a SystemInfo.
                if (dp.DataSourceInfo.SystemInfo.Alias == systemAlias)
                {
                    dp.UnAssignQueryView(true);

                    dp.SyncRequested = false;
                }
            }

            // Planning Functions on this system
            foreach (var planFunc in app.PlanningObjectManager)
            {
                if (planFunc.ObjectInfo.SystemInfo.Alias == systemAlias)
                {
                    //Needed for unassign because the reset methode deletes the restart data
                    planFunc.PrepareForRestart();

                    CrPlanningFunctionUsage functionUsage = planFunc as CrPlanningFunctionUsage;
                    // Variables are submitted before the restart state is captured, so the
                    // captured state includes them.
                    functionUsage?.SubmitVariables();

                    string planVariablesRestartNavState = planFunc.PlanVariablesRestartNavState;
                    string planFunctionFilterRestartNavState = null;
                    if (functionUsage != null)
                    {
                        planFunctionFilterRestartNavState = functionUsage.FunctionFilterRestartNavState;
                    }

                    planFunc.UnAssign();

                    // Cleared after UnAssign so the closed object is not picked up by a pending
                    // sync.
                    planFunc.SyncRequested = false;

                    planFunc.PlanVariablesRestartNavState = planVariablesRestartNavState;
                    if (functionUsage != null)
                    {
                        functionUsage.FunctionFilterRestartNavState = planFunctionFilterRestartNavState;
                    }
                }
            }

            //connection can be null
            CrSession.Instance.ConnectionManager.GetConnection(systemAlias)?.Close();

            // With merged runtime variables, the shared container is resubmitted once all objects
            // on the system are gone.
            if (app.VariableContainer.MergedRuntime)
                app.VariableContainer.SubmitVariables();
        }

        /// <summary>
        /// Get all connections in the application (for data providers and planning)
        /// </summary>
        public static List<ISystemInfo> GetConnectionInfos(this CrModelApplication app)
        {
            // Keyed by RuntimeId, so a system used by several queries and planning objects appears
            // once; the first info seen for an id wins, data providers before planning objects.
            Dictionary<string, ISystemInfo> result = new Dictionary<string, ISystemInfo>();

            // Queries
            foreach (var dp in app.DataProviderManager)
            {
                ISystemInfo info = dp.DataSourceInfo.SystemInfo;
                if (!result.ContainsKey(info.RuntimeId))
                {
                    result.Add(info.RuntimeId, info);
                }
            }

            // Planning functions
            foreach (var planObject in app.PlanningObjectManager)
            {
                ISystemInfo info = planObject.ObjectInfo.SystemInfo;
                if (!result.ContainsKey(info.RuntimeId))
                {
                    result.Add(info.RuntimeId, info);
                }
            }

            return new List<ISystemInfo>(result.Values);
        }

        /// <summary>
        /// Checks if the system is the current planning system
        /// </summary>
        /// <param name="app"></param>
        /// <param name="objectInfo"></param>
        /// <param name="withMessage">Display the warning message in the CrMessenger when the system is not the planning system</param>
        /// <returns>True if the info is the planning system, otherwise false</returns>
        public static bool CheckPlanningObjectExecution(this CrModelApplication app, CoPlanningObjectInfo objectInfo, bool withMessage)
        {
            return objectInfo != null && CheckPlanningObjectExecution(app, objectInfo.SystemInfo, withMessage);
        }

        /// <summary>
        /// Checks if the system is the current planning system
        /// </summary>
        /// <param name="app"></param>
        /// <param name="systemInfo"></param>
        /// <param name="withMessage">Display the warning message in the CrMessenger when the system is not the planning system</param>
        /// <returns>True if the info is the planning system, otherwise false</returns>
        public static bool CheckPlanningObjectExecution(this CrModelApplication app, ISystemInfo systemInfo, bool withMessage)
        {
            bool sameSystem = false;
            // Only an application with a planning data area can match; otherwise the result is
            // always false and the 103038 warning may be shown.
            if (app.GetCreatePlanningDataArea() != null)
            {
                if (IsPlanningSystemInfo(app, systemInfo, withMessage))
                {
                    sameSystem = true;
                }
            }
            else
            {
                if (withMessage)
                {
                    // DCI message if the application has no planning system, but a planning function was executed
                    CoMessengerConfig config = new CoMessengerConfig(
                        CoeMessageType.Warning,
                        103038) { Var1 = "NULL" };
                    // Var1 keeps the literal "NULL" when no runtime planning system info exists.
                    if (app.PlanningSystemRuntime.SystemInfo != null)
                        config.Var1 = app.PlanningSystemRuntime.SystemInfo.SystemDescription;
                    CrSession.Instance.Messenger.Add(config);
                }
            }
            return sameSystem;
        }

        /// <summary>
        /// Is the handsoff system info used as planning system
        /// </summary>
        /// <param name="app"></param>
        /// <param name="systemInfo"></param>
        /// <param name="withMessage"></param>
        /// <returns></returns>
        public static bool IsPlanningSystemInfo(this CrModelApplication app, ISystemInfo systemInfo, bool withMessage)
        {
            CoLogger.Write("PLAN: IsPlanningSystemInfo: SystemInfo alias is: " + systemInfo?.Alias, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            CoLogger.Write("PLAN: IsPlanningSystemInfo: PlanningSystemInfo alias is: " + app.PlanningSystemRuntime.SystemInfo?.Alias, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            //RFC
            if (BwSystemInfoComparer.IsEqual(systemInfo as IBwRfcSystemInfo, app.PlanningSystemRuntime.SystemInfo as IBwRfcSystemInfo))
            {
                return true;
            }
            //Excel local models with local BW: Duplicate system aliases
            else if (CoSystemInfo.EqualAlias(systemInfo, app.PlanningSystemRuntime.SystemInfo))
            {
                return true;
            }
            // If the function package was executed on a system other than the one which is stored as planning system, output a warning message and do not execute anything
            else
            {
                // Any mismatch, including a null systemInfo, returns false; the 103037 warning is
                // only added when withMessage is set.
                if (withMessage)
                {
                    // DCI message
                    CoMessengerConfig config = new CoMessengerConfig(
                        CoeMessageType.Warning,
                        103037) { Var1 = "NULL" };

                    if (app.PlanningSystemRuntime.SystemInfo != null)
                        config.Var1 = app.PlanningSystemRuntime.SystemInfo.SystemDescription;

                    CrSession.Instance.Messenger.Add(config);
                }

                return false;
            }
        }

        /// <summary>
        /// Helper to unassign and re-assign dps
        /// </summary>
        /// <param name="dpList"></param>
        public static void RestartDps(this CrModelApplication app, List<string> dpList = null)
        {
            List<string> keys = new List<string>();

            List<ICrDataProvider> dataProviders;
            // Merged runtime variables or a null list restart every prepared data provider,
            // because the shared variables affect them all.
            if (app.VariableContainer.MergedRuntime || dpList == null)
                dataProviders = app.DataProviderManager.GetPreparedDataProvidersForRestartExcluding(null);
            else
                dataProviders = app.DataProviderManager.GetPreparedDataProvidersForRestart(dpList);

            foreach (var dp in dataProviders)
            {
                keys.Add(dp.Key.StringValue);
            }

            // All keys are unassigned first with restart XML kept, then reassigned together
            // without a variable prompt, so the kept state is reused.
            UnAssignDps(app, keys, true);

            CrePromptShown whatPromptShown;
            app.AssignDpsCompletely(keys, CreWithVariablePrompt.No, false, out whatPromptShown);
        }

        /// <summary>
        /// Helper to unassign dps with or without bundling
        /// </summary>
        /// <param name="dpList"></param>
        /// <param name="keepRestartXml">If true the Restart.xml of the queryview will be kept</param>
        public static void UnAssignDps(this CrModelApplication app, List<string> dpList, bool keepRestartXml)
        {
            // The bundling setting is read once, so every data provider in this call follows the
            // same path.
            bool bundling = pioneer.common.Configuration.DataSourceConfiguration.Instance.RfcBundling.Value;

            //remember the query views to be "released" together
            java.util.List releasableQueryViews = new java.util.ArrayList();

            foreach (string dpKey in dpList)
            {
                ICrDataProvider dp = app.DataProviderManager.GetDataProvider(dpKey);
                if (dp != null)
                {
                    //without bundling? => call as usual
                    if (!bundling)
                    {
                        dp.UnAssignQueryView(keepRestartXml);
                    }
                    else //rfcBundling
                    {
                        // With bundling, each unassign returns a selector instead of releasing at
                        // once; they are released and prepared in one call below.
                        var selector = dp.UnAssignQueryView(keepRestartXml, bundling);
                        releasableQueryViews.add(selector);
                    }
                    // New-line grids are reset for each unassigned data provider, with or without
                    // bundling.
                    ModelApplicationHelper.ResetNewLineGridsOfModelItemGrids(dp);
                }
            }

            // The preparation service is only created when at least one query view was collected;
            // unknown keys are skipped silently.
            if (bundling && !releasableQueryViews.isEmpty())
            {
                var prepDescription = (dramevel.ip.bi.bics.dataaccess.preparation.IPreparationServiceDescription)dramevel.ip.bi.bics.dataaccess.preparation.IPreparationService.SERVICE_TYPE.createServiceDescription(app.BicsApplication);
                var preparationService = (dramevel.ip.bi.bics.dataaccess.preparation.IPreparationService)app.BicsApplication.createService(prepDescription, app);
                preparationService.releaseAndPrepareQueryViews(releasableQueryViews, app.BicsApplication);
            }

        }


    }

}
