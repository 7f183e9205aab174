/*
 * Drives the work-status criteria dialog. The constructor rejects multiple views or non-data
 * cells. Otherwise it lists the driver characteristic, then the lock characteristics, with values
 * from the cell context. It picks one message for a complete selection, an incomplete one or an
 * unsuitable driver hierarchy. In the last case a set-hierarchy button appears if the dialog's own
 * command processor holds that command. The base constructor creates that processor and registers
 * the hierarchy command before this class's constructor body runs. OK, cancel and the hierarchy
 * button all end in the close request, and Dispose releases the dialog service and the model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.workstatus;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using fcore = DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.common.commands;
using GalaSoft.MvvmLight.CommandWpf;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.controls.ViewModels
{
    [ExcludeFromCodeCoverage]
    public sealed class WorkStatusContextInformationViewModel : CloseableViewModel, IWorkStatusContextInformationViewModel, ITraceableViewModel, ITraceableDialogServiceUser, ICnCommandEnabledDialog, IDisposable
    {
        #region MemberVariables

        /// <summary>
        /// Keys of the texts currently shown, set together with the localized messages.
        /// </summary>
        private string mUpperMessageTranslationKey;
        private string mLowerMessageTranslationKey;

        private ICoModel mModel;

        /// <summary>
        /// Created in the constructor and released in Dispose; OK is routed through it.
        /// </summary>
        private CnTraceableDialogService mTraceableDialogService;

        #endregion

        #region ServiceProperties
        public string DialogTitle{ get; private set; }

        public string UpperMessage { get; private set; }
        public string LowerMessage { get; private set; }
        public string OkButtonText { get; private set; }
        public string IconFontFamily { get; private set; }
        public string CharacteristicColumnName { get; private set; }
        public string SelectionColumnName { get; private set; }
        public string SetHierarchyButtonText { get; private set; }
        public bool SetHierarchyButtonVisible { get; private set; }
        public ObservableCollection<WorkStatusCharacteristic> WorkStatusCharacteristics { get; private set; }

        /// <summary>
        /// Built anew on each read; enabled under the same condition as closing, that is, only
        /// while a close handler is attached.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(ExecuteOkCommand,
                                        CanExecuteOkCommand);
            }
        }
        /// <summary>
        /// Stays null unless the driver hierarchy is unsuitable and the set-hierarchy command is
        /// found.
        /// </summary>
        public ICommand SetWorkStatusHierarchyCommand { get; private set; }
        #endregion

        #region Constructor
        public WorkStatusContextInformationViewModel (ICoModel iModel, CoCommandContext iCommandContext )
        {
            // Needs the session's main command processor and its context, so a session must exist
            // before this dialog is built.
            SetTraceableDialogService(new CnTraceableDialogService(this));

            DialogTitle = CoLanguageOptions.GetLocalizedText(
                "btn.xl.rb.plan.WsInfo.lbl",
                "Work Status Criteria");

            OkButtonText = CoLanguageOptions.GetLocalizedText(
                "btn.Ok",
                "OK");

            CharacteristicColumnName = CoLanguageOptions.GetLocalizedText(
                "lbl.Characteristic",
                "Characteristic");

            SelectionColumnName = CoLanguageOptions.GetLocalizedText(
                "grp.Exc.Selection",
                "Selection");

            IconFontFamily = "/Framework;Component/Resources/Fonts/#SAP-icons";

            WorkStatusCharacteristics = new ObservableCollection<WorkStatusCharacteristic>();

            // The model must be stored before EvaluateApplication, which reads it to find the cell
            // and the query view.
            mModel = iModel;

            EvaluateApplication(iCommandContext);
        }
        #endregion 

        #region custom methods
        #region command handling
        private void ExecuteOkCommand()
        {
            // OK is handed to the tracing dialog service instead of closing directly.
            mTraceableDialogService.CallOkHandler();
        }

        private bool CanExecuteOkCommand()
        {
            return CanExecuteCloseCommand();
        }
        #endregion

        /// <summary>
        /// Multiple views or a non-data cell only set an upper message; in those cases LowerMessage
        /// stays null and the list stays empty.
        /// </summary>
        private void EvaluateApplication(CoCommandContext iCommandContext)
        {
            // check for multiple selected cells
            if (iCommandContext.Views.Count > 1)
            {
                mUpperMessageTranslationKey = "lbl.xl.plan.WsInfo.TooManyCells";

                UpperMessage = CoLanguageOptions.GetLocalizedText(
                            mUpperMessageTranslationKey,
                            "A work status can't be set as you selected more than one cell.");

                return;
            }

            // check for wright cell type 
            if (!(CrTypes.Instance.TryGetGridCell(mModel) is CrDataCell2))
            {
                // Also reached when TryGetGridCell finds no cell, because the type test is false
                // for null.
                mUpperMessageTranslationKey = "lbl.xl.plan.WsInfo.DataCellsOnly";

                UpperMessage = CoLanguageOptions.GetLocalizedText(
                            mUpperMessageTranslationKey,
                            "The work status can only be set on data cells.");

                return;
            }

            // Reached only for at most one view and a data cell.
            EvaluateSelection();
        }

        private void EvaluateSelection()
        {
            // Each lookup is used without a null check, so the model must resolve to an
            // application, a data area, a manager and a query view.
            CrModelApplication modelApplication = CrTypes.Instance.TryGetCrModelApplication(mModel);
            CrDataArea dataArea = modelApplication.GetCreateDataArea(modelApplication.PlanningSystemRuntime.SystemInfo);
            CrWorkStatusManager workStatusManager = dataArea.GetWorkStatusManager();
            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(mModel);

            ICharacteristic driverChar = workStatusManager.GetDriverCharacteristic();
            IUnmodifiableList characteristicStructure = workStatusManager.GetLockCharacteristics();
            // Maps characteristic names to the entries found for the selected cell; it is built
            // before the checks below, so it runs even when they return early.
            Dictionary<String, WorkStatusCharacteristic> workStatusContext = CrWorkStatusContext.ExtractCellContext(mModel, workStatusManager, false);
            bool isHierarchyValid = true;
            

            // Error: Driver Characteristic is null
            if (driverChar == null)
            {
                // Missing driver or lock characteristics show the generic error and leave the list
                // empty.
                CoLogger.Write("Work Status Context Information Dialog error. WorkStatusManager.GetDriverCharacteristic is null");
                ShowGeneralErrorMessage();
                return;
            }

            
            // Error: No Lock Characteristics
            if (characteristicStructure == null || characteristicStructure.size() == 0 )
            {
                CoLogger.Write("Work Status Context Information Dialog error. WorkStatusManager.GetLockCharacteristics is null");
                ShowGeneralErrorMessage();
                return;
            }

            
            // Error: DriverChar not found in QueryView
            CrQvCharacteristic driverQueryViewChar = queryView.GetCharacteristic(driverChar.getName());
            // The driver must appear in the query view, because its text and name fill the
            // hierarchy message further down.
            if (driverQueryViewChar == null)
            {
                CoLogger.Write("Work Status Context Information Dialog error. Getting DriverCharacteristic from QueryView failed.");
                mUpperMessageTranslationKey = "lbl.xl.plan.WsInfo.NoRealDChar";

                UpperMessage = CoLanguageOptions.GetLocalizedText(
                                   mUpperMessageTranslationKey,
                                   "The driver characteristic \"{0}\" couldn't be found. Please check query and InfoProvider.",
                                   driverChar.getName());

                return;
            }


            // This must not be in the loop otherwise the order of the menu items would be wrong later    
            // Evaluate Driver Characteristic
            isHierarchyValid = CrWorkStatusContext.CheckIfCorrectHierarchyIsAssignedToDriverCharacteristic(workStatusManager, queryView);
            // Starts true and is cleared by any missing or invalid row, an invalid driver
            // hierarchy, or an invalid info-provider entry.
            bool isCompleteSelection = true;
            WorkStatusCharacteristic collectionItem = null;

            // A driver with no entry in the cell context gets a row built from the characteristic
            // itself with the flag false.
            if (!workStatusContext.ContainsKey(driverChar.getName()))
            {
                collectionItem = new WorkStatusCharacteristic(driverChar, false);
            }
            else
            {
                collectionItem = workStatusContext[driverChar.getName()];
            }
            
            // An invalid hierarchy makes the selection incomplete even when the driver row itself
            // is valid.
            if (collectionItem == null || !collectionItem.Valid || !isHierarchyValid)
            {
                isCompleteSelection = false;
            }

            if (collectionItem != null)
            {
                // Only the driver row carries the result of the hierarchy check.
                collectionItem.HierarchyValid = isHierarchyValid;
                WorkStatusCharacteristics.Add(collectionItem);
            }

            
            // Evaluate Characteristic Structure
            for (int i = 0; i < characteristicStructure.size(); i++)
            {
                // Entries that are not an ICharacteristic add no row but still mark the selection
                // incomplete.
                ICharacteristic tmpChar = characteristicStructure.get(i) as ICharacteristic;
                WorkStatusCharacteristic tmpcollectionItem = null;
                
                // some stuff we don't want to display
                if (tmpChar != null)
                {
                    // special case infoprovider
                    if (tmpChar.getName() == "0INFOPROV")
                    {
                        // Skipped here so that the info-provider row, when requested, is added
                        // once after all lock characteristics.
                        continue;
                    }

                    if (!workStatusContext.ContainsKey(tmpChar.getName()))
                    {
                        tmpcollectionItem = new WorkStatusCharacteristic(tmpChar, false);
                    }
                    else
                    {
                        tmpcollectionItem = workStatusContext[tmpChar.getName()];
                    }
                }

                if (tmpcollectionItem == null || !tmpcollectionItem.Valid)
                {
                    isCompleteSelection = false;
                }

                if (tmpcollectionItem != null)
                {
                    WorkStatusCharacteristics.Add(tmpcollectionItem);
                }
            }

            
            // special case infoprovider
            if (workStatusManager.IsInfoProvRequested)
            {
                // The indexer throws if the cell context has no 0INFOPROV entry, so the context
                // must hold one whenever the manager requests it.
                WorkStatusCharacteristic infoProvRequested = workStatusContext["0INFOPROV"];
                WorkStatusCharacteristics.Add(infoProvRequested);

                if (!infoProvRequested.Valid)
                {
                    isCompleteSelection = false;
                }
            }


            // return the overall validilty (we need this for the status bar info)
            if (isCompleteSelection)
            {
                // Reached only when every row and the driver hierarchy are valid; no lower message
                // is set.
                SetUpperMessage("lbl.xl.plan.WsInfo.WellDefined", "The selection is well-defined for setting a work status.");
                
            }
            else if (isHierarchyValid) 
            {
                // Reached when the hierarchy is valid but some row is missing or invalid, so the
                // lower message adds the hint about selecting a cell or setting filters.
                SetUpperMessage("lbl.xl.plan.WsInfo.NotDefinite", "A work status can't be set as the selection is not definite enough.");
                
                mLowerMessageTranslationKey = "lbl.xl.plan.WsInfo.NotDefinite2";

                LowerMessage = CoLanguageOptions.GetLocalizedText(
                                   mLowerMessageTranslationKey,
                                   "You can define your selection by selecting the corresponding cell within the crosstab or by setting filters.");
            }
            else
            {
                // Reached only for an unsuitable driver hierarchy, whatever the other rows hold;
                // the query-view text fills {0} and the name fills {1}.
                string driverCharName = driverQueryViewChar.GetName();
                string driverCharText = driverQueryViewChar.GetText();

                mUpperMessageTranslationKey = "lbl.xl.plan.WsInfo.HierNotValid";

                UpperMessage = CoLanguageOptions.GetLocalizedText(
                                       mUpperMessageTranslationKey,
                                       "The currently assigned hierarchy of characteristic \"{0}\" ({1}) is not suitable for setting a work status. Please switch to flat presentation or assign the Work Status Hierarchy.",
                                       driverCharText, driverCharName);


                // Check if SetWorkstatusHierarchy command
                // exists and add to dialog if yes
                if (this.ControlCommandProcessor != null)
                {
                    // Looked up by this fixed name in the processor the base constructor created;
                    // the button, its text and its command are set only when the lookup succeeds.
                    if(this.ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.SetHierarchy") != null)
                    {
                        SetHierarchyButtonVisible = true;

                        SetHierarchyButtonText = CoLanguageOptions.GetLocalizedText(
                                                    "btn.xl.plan.WsInfo.SetHierarchy",
                                                    "Set Work Status Hierarchy");

                        SetWorkStatusHierarchyCommand = new RelayCommand(ExecuteSetWorkStatusHierarchyCommand, CanExecuteSetWorkStatusHierarchyCommand);
                    }
                    else 
                    {
                        CoLogger.Write("WorkStatus Dialog: Couldn't set SetWorkstatusHierarchy command. Command not found in ControlCommandProcessor", CoLogger.Severity.Error);
                    }
                }
                else 
                {
                    CoLogger.Write("WorkStatus Dialog: Couldn't set SetWorkstatusHierarchy command. ControlCommandProcessor is null", CoLogger.Severity.Error);
                }
            }




        }

        private void ShowGeneralErrorMessage()
        {
            // Used when driver or lock characteristics are missing; no lower message is set.
            SetUpperMessage("lbl.xl.plan.WsInfo.Error", "The Work Status Criteria could not get determined. Please refresh the query and try again.");
            }

        private void SetUpperMessage(string iTranslationkey, string iFallbackText)
        {
            mUpperMessageTranslationKey = iTranslationkey;

            UpperMessage = CoLanguageOptions.GetLocalizedText(
                mUpperMessageTranslationKey,
                iFallbackText);
        }

        //set hier button
        private bool CanExecuteSetWorkStatusHierarchyCommand()
        {
            // The relay command exists only after the lookup by name succeeded, so with a
            // processor present the command's own CanExecute decides.
            if (this.ControlCommandProcessor == null)
            {
                return false;
            }

            return this.ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.SetHierarchy").CanExecute(null);
        }

        // set hier button
        private void ExecuteSetWorkStatusHierarchyCommand()
        {
            // Executed through the dialog's own processor, then the dialog closes through the OK
            // path if a close handler is attached.
            CoCommandBase cmd = this.ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.SetHierarchy");

            this.ControlCommandProcessor.DoExecuteCommand(cmd);
            
            // Workaround! Close wizard. Not a good soulution but CommandSetWorkstatusHierarchy muss be executed 
            // when dialog is closed (ok or cancel)
            if (CanExecuteOkCommand())
            {
                ExecuteOkCommand();
            } 
        }

        #region Tracing relevant
        public void ActivateForNextStepExecution()
        {
            mTraceableDialogService.DoActivate();
        }

        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            mTraceableDialogService = service;

            // The main processor's context is passed in, so the session's main command processor
            // must exist whenever a service is set.
            mTraceableDialogService.InitializeCommandInfrastructure(false,
                                                                    CrSession.Instance.CommandManager.MainCommandProcessor.
                                                                        CommandContext);
        }
        #endregion
        #endregion

        #region CommandEnabledControl Members
        public override string CommandProcessorName
        {
            get{ return "WorkStatusInfoDialogCommandProcessor"; }
        }

        public override bool CreateCommandProcessor
        {
            // True makes the base constructor create a processor under the name above, without its
            // own undo stack, and call InitializeCommandsHandler on it.
            get{ return true;}
        }  

        public override bool CreateOwnUndoStack
        {
            get{ return false;}
        }

        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Runs from the base constructor, before this class's constructor body, so it may use
            // only the processor passed in.
            commandProcessor.AddCommand(
                 new CrCommandSetPlanningWorkStatusHierarchy(
                     commandProcessor));
        }

        #endregion

        #region Dialog Members implicit implemented interface ICnCommandEnabledDialog (inherit from ICnCommandEnabledControl)
        public void OKHandler()
        {
            // OK and cancel both just raise the close request and do nothing when no handler is
            // attached.
            if (CanExecuteCloseCommand())
            {
                ExecuteCloseCommand();
            }
        }

        public void CancelHandler()
        {
            if (CanExecuteCloseCommand())
            {
                ExecuteCloseCommand();
            }
        }
        #endregion
        
        public void Dispose()
        {
            // The service is set to null after disposal, so a second call to Dispose throws on the
            // null reference.
            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;

            mModel = null;

            Cleanup();
        }
    }
}
