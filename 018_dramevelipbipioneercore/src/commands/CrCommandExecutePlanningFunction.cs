using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using DrameVel.Cof.Interfaces;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.planning.impl;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.SAC;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.service.@base;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.planning;
using String = System.String;
using Exception = System.Exception;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    ///  This class represents the Execute Planning Function Command.
    /// </summary>
    [Serializable]
    public class CrCommandExecutePlanningFunction : CoCommandBase
    {
        #region init

        /// <summary>
        ///  commandprocessor is the controlling instance of this command
        /// </summary>
        /// <param name="commandProcessor">commandprocessor</param>
        public CrCommandExecutePlanningFunction(CoCommandProcessor commandProcessor)
            : base(commandProcessor) { }

        /// <summary>
        /// Init of command. It sets name, icon and text.
        /// </summary>
        protected override void Init()
        {
            // Get text from language file 
            string localizedCommandText = CoLanguageOptions.GetLocalizedText("cmd.ExecutePFunction", "Execute Planning Function");

            Init("dramevel.ip.bi.pioneer.core.command.executePlanningFunction", -1, localizedCommandText);
        }

        /// <summary>
        /// Gets Name/Text/Icon for configKey and localizationTextIdentifier.
        /// </summary>
        /// <param name="name">command name</param>
        /// <param name="iconId">id of icon</param>
        /// <param name="text">localized text for button</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        #endregion init

        protected override bool ExecuteCommand()
        {
            bool result = false;
            var tempPlanningFunction = CommandContext.FirstView.ModelObject as CrPlanningFunctionUsage;
            
            if (tempPlanningFunction != null)
            {
                // If the planning function is not ready, the refresh command for this single
                // planning object runs first as an inner command on the main processor. Its result
                // decides whether execution continues.
                if (!tempPlanningFunction.IsPlanningFunctionReady())
                {
                    CoCommandManager commandManager = CrSession.Instance.CommandManager;
                    CrCommandRefreshSinglePlanningObject refreshCommand = (CrCommandRefreshSinglePlanningObject)commandManager.MainCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject");
                    // The registered command instance is cloned with the main processor's context
                    // before PouKey is set. This keeps the key and the inner flag off the shared
                    // instance.
                    refreshCommand = (CrCommandRefreshSinglePlanningObject)refreshCommand.Clone(commandManager.MainCommandProcessor.CommandContext);
                    refreshCommand.PouKey = tempPlanningFunction.Key.StringValue;
                    refreshCommand.IsInnerCommand = true;
                    commandManager.MainCommandProcessor.DoExecuteCommand(refreshCommand);
                    result = refreshCommand.ExecutionResult;
                }
                else
                {
                    result = true;
                }
            }

            // Result is true only when tempPlanningFunction was non-null and either ready or
            // refreshed successfully, so the object is known to be non-null inside this block.
            if (result)
            {                  
                // These two checks only log errors and never stop execution. Only a failed
                // SubmitVariables or a cancelled upload ends the command early, and of those only
                // SubmitVariables returns false.
                if (!tempPlanningFunction.ResolveAndCheckCellReferences(false))
                {
                    CoLogger.Write("Cell references of variables not ok", CoLogger.Severity.Error);
                }
                if (!tempPlanningFunction.CheckValueConfiguration())
                {
                    CoLogger.Write("Variable values not ok", CoLogger.Severity.Error);
                }
              
                if (!tempPlanningFunction.SubmitVariables())
                {
                    CoLogger.Write("Plan Selector Variable submit not ok", CoLogger.Severity.Warning);
                    return false;
                }

                // Runs after the variables are submitted and before the variable processor is
                // used, so the planning function starts from a prepared state for this execution.
                tempPlanningFunction.PrepareForRestart();

                IVariableProcessor processor = tempPlanningFunction.PlanningObject.VariableProcessor;
                // With no variable processor, no upload, check or execute takes place. The command
                // still returns true, because result is unchanged.
                if (processor != null)
                {
                    // Collecting the trace output walks every variable and filter component, so it
                    // happens only when trace logging is active.
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        LogVariableValues(tempPlanningFunction.PlanningObject.Name, processor);
                        LogFilterValues(tempPlanningFunction.PlanningObject as CrPlanningFunction);
                    }

                    // The upload dialog appears before the variables are synchronized, checked and
                    // submitted. A cancel therefore leaves the processor untouched.
                    if (!CheckForFileUpload((PlanningFunction)tempPlanningFunction.PlanningObject.BicsObject))
                    {
                        CoLogger.Write("Plan File-upload canceled", CoLogger.Severity.Warning);
                        // Returns the current result, which is true on this path, not false. A
                        // cancelled upload therefore counts as a successful command and does not
                        // report failure to the caller.
                        return result;
                    }

                    // State variables are synchronized before checkValues so the check sees the
                    // current state.
                    processor.synchronizeStateVariables();

                    if (processor.checkValues())
                    {
                        if (processor.submitVariables())
                        {
                            // Assign runs before Execute when the delta mode changed, so the
                            // executed object sees the changed variable state.
                            if (tempPlanningFunction.DeltaModeChanged)
                            {
                                // if user changed the state of the planning variable in the plan buffer of the varaible manager
                                // we also need to update our variable not (with pou key)
                                tempPlanningFunction.Assign();
                             }
                            // From here on, result reflects only the outcome of Execute. A failed
                            // check or submit leaves result at true, and the failure is reported
                            // only through the pulled messages.
                            result = tempPlanningFunction.PlanningObject.Execute();
                            // After a non-reusable object executes, Assign rebinds the usage.
                            // After a reusable one, only the variable references are updated.
                            if (!tempPlanningFunction.PlanningObject.IsReusable)
                            {
                                // var proc is deleted (but keep dependency objects alive to keep variables)
                                tempPlanningFunction.Assign();
                            }
                            else
                            {
                                //update internal variable references after each execute
                                tempPlanningFunction.UpdatePlanObjectReferences();
                            }
                        }
                        else
                        {
                            CoLogger.Write("Plan Variable submit not ok", CoLogger.Severity.Warning);  
                            // The planning engine's messages are pulled so the user sees why the
                            // submit failed, even though the command itself returns true.
                            CrSession.Instance.Messenger.PullBicsMessages();
                        }
                    }
                    else
                    {
                        CoLogger.Write("Plan Variable check not ok", CoLogger.Severity.Warning);  
                        CrSession.Instance.Messenger.PullBicsMessages();
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Possibly show file upload dialog
        /// </summary>
        /// <param name="planningObjectBicsObject">The underlying planning function</param>
        /// <returns>False if the upload was cancelled, otherwise true</returns>
        private bool CheckForFileUpload(PlanningFunction planningObjectBicsObject)
        {
            if (planningObjectBicsObject.supportsFileUpload())
            {
                var dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Filter = "CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt";

                string defaultDir = new PlanningConfiguration().PlanningFunctionUploadFolder.Value;

                if (!String.IsNullOrWhiteSpace(defaultDir) && Directory.Exists(defaultDir))
                {
                    dlg.InitialDirectory = defaultDir;
                }

                bool? showResult = dlg.ShowDialog();
                // A null dialog result falls through and the method returns true, so execution
                // continues without a file. Only an explicit false (the user cancelled) stops the
                // command. CheckFileExists is a dialog option rather than a check on the chosen
                // file, so it does not stop a missing file here.
                if (showResult.HasValue && showResult.Value  && dlg.CheckFileExists)
                {
                    // The content and name go into the service description's extended properties,
                    // so the planning function picks up the upload when it executes later, not at
                    // this point.
                    java.util.Map propsExt = planningObjectBicsObject.getServiceDescription().getPropertiesExt();
                    // It is ok to write the file entirely in memory, 
                    // for the scenario defining a maximum file size is within the versions etc.
                    // The service receives UTF-8; a file that is not UTF-8 is read in the system code page.
                    string fileText;
                    try
                    {
                        fileText = File.ReadAllText(dlg.FileName, new System.Text.UTF8Encoding(false, true));
                    }
                    catch (System.Text.DecoderFallbackException)
                    {
                        fileText = File.ReadAllText(dlg.FileName, System.Text.Encoding.Default);
                    }
                    propsExt.put("planningFileContent", System.Text.Encoding.UTF8.GetBytes(fileText));
                    propsExt.put("planningFileName", dlg.FileName);
                }
                else if (showResult.HasValue && !showResult.Value)
                {
                    return false;
                }   
                // if (!showResult.HasValue) means no file upload
            }

            return true;
        }

        private void LogVariableValues(string poName, IVariableProcessor variableProcessor)
        {
            CoLogger.Write("List of planning function processorVariables:", CoLogger.Severity.Verbose);

            List variables = variableProcessor.getInputVariables();
            for (int i = 0; i < variables.size(); ++i)
            {
                IProcessorVariable processorVariable = variables.get(i) as IProcessorVariable;
                if (processorVariable != null)
                {
                    // The trace line format is name@@technicalName&&input&&. Both casts assume
                    // every processor variable also implements IVariable and IInputEnabled.
                    CoLogger.Write(
                        poName + "@@" + ((IVariable)processorVariable).getTechnicalName() + "&&" +
                                 ((IInputEnabled)processorVariable).getInputString() + "&&", CoLogger.Severity.Verbose);
                }
            }
        }

        /// <summary>
        /// Writes nothing when the planning function, its BICS object or its selector is null.
        /// </summary>
        private void LogFilterValues(CrPlanningFunction iPlanningFunction)
        {
            ISelector iMRUSelector = iPlanningFunction?.BicsPlanningFunction?.getSelector();
            
            if (iMRUSelector == null)
            {
                return;
            }

            CoLogger.Write("List of planning function filter dimensions:", CoLogger.Severity.Verbose);

            IModifiableList components = iMRUSelector.getEffectiveSelection().getCartesianProduct().getComponents();

            IUnmodifiableList characteristicWithFilterValuesEditedAtClientOnly = iMRUSelector.getCharacteristicsExt();

            foreach (IComponent component in components.OfType<IComponent>())
            {
                // Only characteristics that support a selection state and also appear in
                // getCharacteristicsExt are logged. The inner loop stops at the first match by
                // name.
                if (iMRUSelector.getCharacteristic(component.getInfoObject().getName())?.supportsSelectionState() == true )
                {
                    for (int i = 0; i < characteristicWithFilterValuesEditedAtClientOnly.size(); i++)
                    {
                        ICharacteristic characteristic = (ICharacteristic)characteristicWithFilterValuesEditedAtClientOnly.get(i);
                        if (characteristic.getName() == component.getInfoObject().getName())
                        {
                            CoLogger.Write(
                                iPlanningFunction.Name + "@@" + characteristic.getName() + "&&" + component.getInputString() + "&&",
                                CoLogger.Severity.Verbose);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The command needs an visible, enabled and activated property.
        /// This method sets the three properties.
        /// </summary>
        /// <param name="commandContext">commandContext</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Enabled only when exactly one view is selected and its model object is a planning
            // function usage. A null context or view disables the command.
            var activateState = commandContext?.FirstView?.ModelObject is  CrPlanningFunctionUsage && commandContext.Views.Count == 1;
            
            this.Enabled = activateState;
            this.Visible = activateState;
            this.VisibleInContextMenu = activateState;
        }
    }

    /// <summary>
    /// This command saves all current edits within models, working area etc.
    /// </summary>
    [Serializable]
    public class CrCommandSavePlanValues : CoCommandBase
    {
        #region init

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor" copy="true"></param>
        public CrCommandSavePlanValues(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor) { }

        /// <summary>
        /// State initialization.
        /// </summary>
        protected override void Init()
        {
            // Get text from language file
            string localizedCommandText = CoLanguageOptions.GetLocalizedText("btn.cmd.savePlanValues", "Save Plan Values");

            Init("dramevel.ip.bi.pioneer.core.command.savePlanValues", -1, localizedCommandText);
        }

        /// <summary>
        /// Gets Name/Text/Icon for configKey and localizationTextIdentifier.
        /// </summary>
        /// <param name="name">command name</param>
        /// <param name="iconId">id of icon</param>
        /// <param name="text">localized text for button</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
            this.ForceUpdateCommandState = true;
            this.IsSyncComments = true;
        }

        #endregion init

        protected override bool ExecuteCommand()
        {
            CrModelApplication tempModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            if (tempModelApplication == null)
            {
                return false;
            }
            // New values in new lines are checked first. On failure nothing is saved and the
            // command returns false.
            if(!tempModelApplication.CheckNewValuesOfNewLines(true, true, false, false))
            {
                return false;
            }
            // Both flags are true only when the command runs through the "API" processor.
            // Otherwise SaveData runs with the UI hidden and without confirmation.
            bool visibleCommandProcessorUI = (this.CommandProcessorID == "API") ? true : false;
            bool confirmationAllowed = (this.CommandProcessorID == "API") ? true : false;
            bool result = tempModelApplication.DataProviderManager.SaveData(visibleCommandProcessorUI, confirmationAllowed);
            return result;
        }

        /// <summary>
        /// Runs only after a successful save. It clears the per-grid record of measures with new
        /// values, so those measures no longer count as pending. A failed save keeps them.
        /// </summary>
        protected override void AfterCommandExecute()
        {
            if (!this.ExecutionResult)
            {
                return;
            }
            Dictionary<string, CrModelItem> iCrModelItems = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject)?.ItemManager?.Items;
            if (iCrModelItems == null)
            {
                return;
            }
            foreach (KeyValuePair<string, CrModelItem> item in iCrModelItems)
            {
                CrModelItemGrid grid = item.Value as CrModelItemGrid;
                if(grid != null && grid.ListOfMeasuresWithNewValues != null && grid.ListOfMeasuresWithNewValues.Count > 0)
                {
                    grid.ListOfMeasuresWithNewValues.Clear();
                }
            }
        }

        /// <summary>
        /// The command needs an visible, enabled and activated property.
        /// This method sets the three properties.
        /// </summary>
        /// <param name="commandContext">commandContext</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            PlanningCheck PC = PlanningCheck.Instance;
            bool visibleCommandProcessorUI = (CommandProcessorID == "API") ? true : false;

            if (commandContext.FirstView == null)
            {
                base.Enabled = false;
                return;
            }

            CrModelApplication iCrModelApplication = CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject);
            if (iCrModelApplication == null)
            {
                base.Enabled = false;
                return;
            }

            bool activateState = false;

            // The state is evaluated only when CheckForNewDataWhilePauseRefreshActive is set.
            // Otherwise the command stays disabled.
            if (iCrModelApplication.CheckForNewDataWhilePauseRefreshActive)
            {
                CrDataArea planningData = null;
                // GetCreatePlanningDataArea is called only when an area already exists, so
                // refreshing the state does not create one.
                if (!iCrModelApplication.IsPlanningDataAreaNull())
                {
                    planningData = iCrModelApplication.GetCreatePlanningDataArea();
                }

                bool isSacPlanning = PC.IsSacPlanning();
                bool hasNewValues = iCrModelApplication.HasNewValuesAtClient(visibleCommandProcessorUI);
                bool changedData = planningData?.BicsDataArea != null && planningData.BicsDataArea.hasChangedData();

                // Client-side new values count only while refresh is not paused. Data already
                // changed in the planning area counts regardless.
                if ((!iCrModelApplication.IsRefreshPaused && hasNewValues) || changedData || isSacPlanning)
                {
                    activateState = true;
                    // In SAC planning the earlier result is overridden: the command is enabled
                    // only if some changes or edits can be saved according to the version change
                    // modes.
                    if (isSacPlanning)                    {
                        VersionChangeModes versionChangeModes = PC.GetVersionChangeModes(iCrModelApplication.DataProviderManager, true);
                        activateState = versionChangeModes.HasFlag(VersionChangeModes.ChangesOrEditsSavableSome);
                    }
                }
            }

            base.Enabled = activateState;
        }
    }

    /// <summary>
    ///  This class represents the reset Plan Values Command, which reloads the last data backup
    /// </summary>
    [Serializable]
    public class CrCommandResetPlanValues : CoCommandBase
    {
        #region init

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="iCommandProcessor" copy="true"></param>
        public CrCommandResetPlanValues(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor) { }

        /// <summary>
        /// Init of command. It sets name, icon and text.
        /// </summary>
        protected override void Init()
        {
            // Get text from language file
            string localizedCommandText = CoLanguageOptions.GetLocalizedText("btn.cmd.resetPlanValues", "To last Saved State");

            Init("dramevel.ip.bi.pioneer.core.command.resetPlanValues", -1, localizedCommandText);
        }

        /// <summary>
        /// Gets Name/Text/Icon for configKey and localizationTextIdentifier.
        /// </summary>
        /// <param name="iName">command name</param>
        /// <param name="iIconId">id of icon</param>
        /// <param name="iText">localized text for button</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
            this.ForceUpdateCommandState = true;
        }

        #endregion init

        protected override bool ExecuteCommand()
        {            
            CrModelApplication tempModelApplication;
            var resetResult = true;
          
            tempModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            if (tempModelApplication != null)
            {
                CrDataProviderManager dataProviderManager = tempModelApplication.DataProviderManager;
                // Only the result of ResetData is returned. SacResetData always runs afterwards,
                // and its outcome is ignored. Without a model application the command reports
                // success.
                resetResult = dataProviderManager.ResetData();
                dataProviderManager.SacResetData();
            }

            return resetResult;
        }

        /// <summary>
        /// Same clean-up as after saving: the lists of pending measures are cleared only after a
        /// successful reset.
        /// </summary>
        protected override void AfterCommandExecute()
        {
            if (!this.ExecutionResult)
            {
                return;
            }
            Dictionary<string, CrModelItem> iCrModelItems = CrTypes.Instance.TryGetCrModelApplication(CommandContext?.FirstView?.ModelObject)?.ItemManager?.Items;
            if (iCrModelItems == null)
            {
                return;
            }
            foreach (KeyValuePair<string, CrModelItem> item in iCrModelItems)
            {
                CrModelItemGrid grid = item.Value as CrModelItemGrid;
                if (grid != null && grid.ListOfMeasuresWithNewValues != null && grid.ListOfMeasuresWithNewValues.Count > 0)
                {
                    grid.ListOfMeasuresWithNewValues.Clear();
                }
            }
        }

        /// <summary>
        /// The command needs an visible, enabled and activated property.
        /// This method sets the three properties.
        /// </summary>
        /// <param name="iCommandContext">commandContext</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            CrModelApplication iCrModelApplication;
            var activateState = false;

            if (iCommandContext.FirstView != null)
            {
                iCrModelApplication = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);

                // The command stays disabled while refresh is paused, even when changed data
                // exists.
                if (iCrModelApplication != null && !iCrModelApplication.IsRefreshPaused)
                {
                    CrDataArea planningData = null;
                    if (!iCrModelApplication.IsPlanningDataAreaNull())
                    {
                        planningData = iCrModelApplication.GetCreatePlanningDataArea();
                    }
                    // Unlike the save command, client values are checked here with
                    // HasNewValuesAtClient(false). The final state still depends on the SAC-aware
                    // enablement check.
                    if (((planningData != null) && (planningData.BicsDataArea != null) && (planningData.BicsDataArea.hasChangedData())) || iCrModelApplication.HasNewValuesAtClient(false)) 
                    { 
                        activateState = PlanningCheck.Instance.GetEnablementRespectingSac();
                    }
                }
            }

            base.Enabled = activateState;
        }
    }

    /// <summary>
    ///  This class represents the set Planning Change Mode command, i.e. toggles Query's from read mode to plan mode and vice versa
    /// </summary>
    [Serializable]
    public class CrCommandSetPlanningChangeMode : CoCommandBase
    {
        private string _dataProviderKey;
        #region init

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor" copy="true"></param>
        public CrCommandSetPlanningChangeMode(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor) { }

        /// <summary>
        /// State initialization.
        /// </summary>
        protected override void Init()
        {
            // Get text from language file
            string localizedCommandText = CoLanguageOptions.GetLocalizedText("btn.cmd.setPlanningChangeMode", "Change Mode");

            Init("dramevel.ip.bi.pioneer.core.command.setPlanningChangeMode", -1, localizedCommandText);
        }

        /// <summary>
        /// Gets Name/Text/Icon for configKey and localizationTextIdentifier.
        /// </summary>
        /// <param name="iName">command name</param>
        /// <param name="iIconId">id of icon</param>
        /// <param name="iText">localized text for button</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
        }

        #endregion init

        public string DataProviderKey { get => _dataProviderKey; set => _dataProviderKey = value; }

        protected override bool ExecuteCommand()
        {
            // ExecuteCommand and UpdateVisibleState both expect the first view to yield a model
            // application. Neither checks for null here.
            CrModelApplication tempModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            // A non-empty key switches only that data provider to edit status. A null or empty key
            // switches every query.
            if (!string.IsNullOrEmpty(_dataProviderKey))
            {
                return tempModelApplication.DataProviderManager.ChangeSingleQueryToEditStatus(_dataProviderKey);
            }
            return tempModelApplication.DataProviderManager.ChangeQueriesToEditStatus();
        }

        /// <summary>
        /// The command needs an visible, enabled and activated property.
        /// This method sets the three properties.
        /// </summary>
        /// <param name="iCommandContext">commandContext</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            var activateState = false;

            var tempModelApplication = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);

            if(tempModelApplication != null)
            {
                int numberOfQueries = tempModelApplication.DataProviderManager.GetNumberOfQueriesWithDataEntryStateMismatch();
                // Enabled when at least one query's data entry state does not match its intended
                // mode. Zero mismatches disable the command.
                if(numberOfQueries > 0)
                {
                    activateState = true;
                }
            }

            // command is only enabled if there are queries to switch
            base.Enabled = activateState;
        }
    }

    /// <summary>
    ///  This class represents the set Planning Display Mode command, i.e. toggles Query's from plan mode to read mode
    /// </summary>
    [Serializable]
    public class CrCommandSetPlanningDisplayMode : CoCommandBase
    {
        /// <summary>
        /// The model application is not serialized. After deserialization it is null, and
        /// ExecuteCommand falls back to the session's active application.
        /// </summary>
        [NonSerialized]
        private CrModelApplication _modelApplication;
        private string _dataProviderKey;
        /// <summary>
        /// User is the default, so switching to display mode lets the user decide about saving,
        /// unless a caller sets a different behaviour before execution.
        /// </summary>
        private CrDataProviderManager.AutomaticSaveBehaviour _saveBehavior = CrDataProviderManager.AutomaticSaveBehaviour.User;

        public CrDataProviderManager.AutomaticSaveBehaviour SaveBehavior { get => _saveBehavior; set => _saveBehavior = value; }
        public CrModelApplication ModelApplication { get => _modelApplication; set => _modelApplication = value; }
        public string DataProviderKey { get => _dataProviderKey; set => _dataProviderKey = value; }

        #region init

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandProcessor" copy="true"></param>
        public CrCommandSetPlanningDisplayMode(CoCommandProcessor commandProcessor)
            : base(commandProcessor) { }

        /// <summary>
        /// State initialization.
        /// </summary>
        protected override void Init()
        {
            // Get text from language file
            string localizedCommandText = CoLanguageOptions.GetLocalizedText("btn.cmd.setPlanningDisplayMode", "Display Mode");

            Init("dramevel.ip.bi.pioneer.core.command.setPlanningDisplayMode", -1, localizedCommandText);
        }

        /// <summary>
        /// Gets Name/Text/Icon for configKey and localizationTextIdentifier.
        /// </summary>
        /// <param name="name">command name</param>
        /// <param name="iconId">id of icon</param>
        /// <param name="text">localized text for button</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
            this.IsTransferringPlanValues = false;
            this.IsSyncComments = true;
        }

        #endregion init

        protected override bool ExecuteCommand()
        {
            CrDataProviderManager.AutomaticSaveBehaviour saveBehavior = this.SaveBehavior;

            CrModelApplication modelApplication = this.ModelApplication ?? CrSession.Instance.ActiveApplication;
            // saveBehavior is passed by reference: the data provider manager can replace it with
            // the choice actually made, which the next step reads.
            bool result = String.IsNullOrEmpty(_dataProviderKey) ?
                modelApplication.DataProviderManager.ChangeQueriesToDisplayStatus(ref saveBehavior) :
                modelApplication.DataProviderManager.ChangeSingleQueryToDisplayStatus(_dataProviderKey, ref saveBehavior);

            // When the outcome is No, the unsaved values are discarded by running a forced clone
            // of the reset command. Forcing execution skips the reset command's own enablement
            // check.
            if (saveBehavior == CrDataProviderManager.AutomaticSaveBehaviour.No)
            {
                // DP Writeback: check if planning values have to be reset
                CrCommandResetPlanValues resetCommand = (CrCommandResetPlanValues)this.CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.resetPlanValues");
                resetCommand.IsForcingExecution = true;
                this.CommandProcessor.DoExecuteCommand(resetCommand);
                // The result is true only if both the mode switch and the reset succeeded.
                result &= resetCommand.ExecutionResult;
            }

            return result;
        }

        /// <summary>
        /// The command needs an visible, enabled and activated property.
        /// This method sets the three properties.
        /// </summary>
        /// <param name="commandContext">commandContext</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            var activateState = false;

            var tempModelApplication = CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject);

            if (tempModelApplication != null)
            {
                // Enabled as long as at least one query is in data entry mode.
                int numberOfQueries = tempModelApplication.DataProviderManager.GetNumberOfDataEntryEnabledQueries();
                if (numberOfQueries > 0)
                {
                    activateState = true;
                }
            }

            // command is only enabled if there are data source connected
            base.Enabled = activateState;
        }
    }

    /// <summary>
    ///  This class represents the Show Planning Group Command, which can show the planning ribbon
    /// </summary>
    [Serializable]
    public class CrCommandShowPlanningGroup : CoCommandBase
    {
        #region init

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="iCommandProcessor" copy="true"></param>
        public CrCommandShowPlanningGroup(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor) { }

        /// <summary>
        /// Init of command. It sets name, icon and text.
        /// </summary>
        protected override void Init()
        {
            // Get text from language file
            string localizedCommandText = CoLanguageOptions.GetLocalizedText("btn.xl.rb.planning.grp.lbl", "Planning");

            Init("dramevel.ip.bi.pioneer.core.command.ShowPlanningGroup", -1, localizedCommandText);
        }

        /// <summary>
        /// Gets Name/Text/Icon for configKey and localizationTextIdentifier.
        /// </summary>
        /// <param name="iName">command name</param>
        /// <param name="iIconId">id of icon</param>
        /// <param name="iText">localized text for button</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
        }

        #endregion init

        protected override bool ExecuteCommand()
        {
            // Executing does nothing. This command exists for its visibility state, which follows
            // the planning ribbon group.
            return true;
        }

        /// <summary>
        /// The command needs an visible, enabled and activated property.
        /// This method sets the three properties.
        /// </summary>
        /// <param name="iCommandContext">commandContext</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            this.VisibleInContextMenu = false;
            // Visibility is read from the ribbon control itself, so the command and the group stay
            // in sync. The command's enablement is never changed here.
            this.Visible = CrCofGlobals.CofExcelApplication.ApplicationBuilderService.IsRibbonControlVisible("Ribbon.AOPlugin.Analysis.Planning");
        }
    }

    /// <summary>
    /// This command transfers all current edits within models, working area etc.
    /// </summary>
    [Serializable]
    public class CrCommandTransferPlanValues : CoCommandBase
    {
        #region init

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor" copy="true"></param>
        public CrCommandTransferPlanValues(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor) { }

        /// <summary>
        /// State initialization.
        /// </summary>
        protected override void Init()
        {
            // Get text from language file
            string localizedCommandText = CoLanguageOptions.GetLocalizedText("btn.cmd.transferPlanValues", "Transfer Plan Values");

            Init("dramevel.ip.bi.pioneer.core.command.transferPlanValues", -1, localizedCommandText);
        }

        /// <summary>
        /// Gets Name/Text/Icon for configKey and localizationTextIdentifier.
        /// </summary>
        /// <param name="iName">command name</param>
        /// <param name="iIconId">id of icon</param>
        /// <param name="iText">localized text for button</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
            this.IsSyncComments = true;
            this.ForceUpdateCommandState = true;
        }

        #endregion init

        protected override bool ExecuteCommand()
        {
            CrModelApplication iCrModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            // Only the "API" processor shows the UI during the check.
            bool visibleCommandProcessorUI = (this.CommandProcessorID == "API") ? true : false;
            // Values are transferred only when the new-value check passes. The check on new lines
            // runs only after it succeeds, because && short-circuits.
            return (iCrModelApplication.CheckNewValues(true, false, visibleCommandProcessorUI) && iCrModelApplication.CheckNewValuesOfNewLines(true, true, false, false));
        }

        /// <summary>
        /// After a successful transfer the pending-measure lists are cleared, as after save and
        /// reset.
        /// </summary>
        protected override void AfterCommandExecute()
        {
            if (!this.ExecutionResult)
            {
                return;
            }
            Dictionary<string, CrModelItem> iCrModelItems = CrTypes.Instance.TryGetCrModelApplication(CommandContext?.FirstView?.ModelObject)?.ItemManager?.Items;
            if (iCrModelItems == null)
            {
                return;
            }
            foreach (KeyValuePair<string, CrModelItem> item in iCrModelItems)
            {
                CrModelItemGrid grid = item.Value as CrModelItemGrid;
                if (grid != null && grid.ListOfMeasuresWithNewValues != null && grid.ListOfMeasuresWithNewValues.Count > 0)
                {
                    grid.ListOfMeasuresWithNewValues.Clear();
                }
            }
        }

        /// <summary>
        /// The command needs an visible, enabled and activated property.
        /// This method sets the three properties.
        /// </summary>
        /// <param name="iCommandContext">commandContext</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            CrModelApplication iCrModelApplication = null;
            var activateState = false;

            if (iCommandContext.FirstView != null)
            {
                iCrModelApplication = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
            }

            if (iCrModelApplication != null)
            {
                // The command stays disabled while refresh is paused or when no client values are
                // pending. Unlike save and reset, changed data in the planning area is not
                // considered.
                if (!iCrModelApplication.IsRefreshPaused && iCrModelApplication.HasNewValuesAtClient(false))
                {
                    activateState = true;
                }
            }

            base.Enabled = activateState;
        }
    }
}
