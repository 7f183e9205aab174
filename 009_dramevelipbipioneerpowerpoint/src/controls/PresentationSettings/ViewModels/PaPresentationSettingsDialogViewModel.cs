/*
 * Backs the presentation properties dialog, whose five check box properties keep their state in a
 * dictionary keyed by property name. A setter does not write that dictionary. It sends a
 * PaCommandPresentationSettingsChanged through the dialog's own command processor, and
 * ProcessingFinishedHandler later records the value, raises change notification and copies it onto
 * PresentationSettings by reflection. RefreshEntries loads a PresentationSettings object into the
 * dictionary and should be called after that property is assigned. The OK and Cancel commands call
 * the traceable dialog service. OKHandler and CancelHandler set DialogResult to true or false and
 * close the dialog when closing is allowed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings.Commands;
using GalaSoft.MvvmLight.CommandWpf;
using System.Collections.Generic;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings.ViewModels
{
    // ReSharper disable ClassTooBig
    public class PaPresentationSettingsDialogViewModel : CloseableViewModel, ITraceableViewModel, ITraceableDialogServiceUser, ICnCommandEnabledDialog, ICnCommandEnabledControl, IDisposable, ISupportDialogResult
    {
        #region Member variables

        /// <summary>
        /// Assigned in the constructor through SetTraceableDialogService. Dispose releases it and
        /// sets it to null, and the OK, Cancel and activation methods all dereference it.
        /// </summary>
        private CnTraceableDialogService mTraceableDialogService;
        /// <summary>
        /// Keys are check box property names supplied by CallerMemberName or nameof. A name with no
        /// entry reads as false.
        /// </summary>
        private readonly Dictionary<string, bool> mPropertyBag = new Dictionary<string, bool>();
        #endregion

        #region Constructor

        public PaPresentationSettingsDialogViewModel()
        {
            // Runs before the texts are set. Outside design mode it reads the main command
            // processor's context from the session.
            SetTraceableDialogService(new CnTraceableDialogService(this));

            AutoRefreshOnOpenText = CoLanguageOptions.GetLocalizedText("chk.psSet.RefreshOpen" , "Refresh Presentation on Open");
            ShowPromptingDialogText = CoLanguageOptions.GetLocalizedText("chk.wbSet.showPrompt" , "Force Prompt on Initial Refresh");
            StorePromptingValuesWithWorkbookCheckBoxText = CoLanguageOptions.GetLocalizedText("chk.psSet.storePromptPs" , "Store Prompts with Presentation");
            CleanseWorkbookCheckBoxText = CoLanguageOptions.GetLocalizedText("chk.wbSet.cleanseWB" , "Remove Data before Saving");
            MergeVariablesCheckBoxText = CoLanguageOptions.GetLocalizedText("chk.wbSet.mergeVars" , "Merge Variables");
            DialogTitle = CoLanguageOptions.GetLocalizedText("lbl.pres.settings.2", "Presentation Properties");

            // Starts with all five flags false. A caller that assigns its own settings object then
            // calls RefreshEntries so the check boxes show those values.
            this.PresentationSettings = new CnPresentationSettings();
        }

        #endregion

        #region Workbook Settings Command

        public ICommand OkCommand
        {
            // A new RelayCommand is built on every read. Its CanExecute uses the same base close
            // check as OKHandler.
            get { return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand); }
        }

        public ICommand CancelCommand
        {
            get { return new RelayCommand(ExecuteCancelCommand); }
        }

        public string OkButtonText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Ok" , "OK"); }
        }

        public string CancelButtonText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Cancel" , "Cancel"); }
        }

        #endregion Workbook Settings Command

        #region View Properites

        public string DialogTitle { get; }

        public string MergeVariablesCheckBoxText { get; }

        public string CleanseWorkbookCheckBoxText { get; }

        public string StorePromptingValuesWithWorkbookCheckBoxText { get; }

        public string ShowPromptingDialogText { get; }

        public string AutoRefreshOnOpenText { get; }

        /// <summary>
        /// Adds the key or overwrites it. When called from a property without a name,
        /// CallerMemberName fills in that property's name; the other callers pass the name
        /// explicitly.
        /// </summary>
        private void SetValueToPropertyBag(Boolean iValue, [CallerMemberName] String iPropertyName = null)
        {
            if(!mPropertyBag.ContainsKey(iPropertyName))
            {
                mPropertyBag.Add(iPropertyName,iValue);
                
            }
            else
            {
                mPropertyBag[iPropertyName] = iValue;
            }
        }

        /// <summary>
        /// For example, before RefreshEntries runs, every check box getter finds no key and returns
        /// false.
        /// </summary>
        private Boolean GetValueToPropertyBag([CallerMemberName] String iPropertyName = null)
        {
            return !mPropertyBag.ContainsKey(iPropertyName) ? false : mPropertyBag[iPropertyName]; 
        }

        /// <summary>
        /// The check box getters never read this object. Only RefreshEntries reads it, and only
        /// ProcessingFinishedHandler writes individual flags into it.
        /// </summary>
        public CnPresentationSettings PresentationSettings { get; set; }

        /// <summary>
        /// The getter reads the "AutoRefreshOnOpen" entry. The setter sends that same name to
        /// DoCommandCheckChanged, so the bound value changes only after the command finishes. The
        /// four properties below follow the same pattern.
        /// </summary>
        public Boolean AutoRefreshOnOpen
        {
            get { return GetValueToPropertyBag();}
            set { DoCommandCheckChanged(value);}
        }

        public Boolean ShowPrompt
        {
            get { return GetValueToPropertyBag();}
            set { DoCommandCheckChanged(value);}
        }

        public Boolean StorePromptsInWorkbook
        {
            get { return GetValueToPropertyBag();}
            set { DoCommandCheckChanged(value);}
        }

        public Boolean CleanseData
        {
            get { return GetValueToPropertyBag();}
            set { DoCommandCheckChanged(value);}
        }

        public Boolean MergeVariables
        {
            get { return GetValueToPropertyBag();}
            set { DoCommandCheckChanged(value);}
        }

        /// <summary>
        /// Stays null until OKHandler or CancelHandler closes the dialog.
        /// </summary>
        public Boolean? DialogResult { get; private set; }

        #endregion

        #region Handling of events
        private void ExecuteCancelCommand()
        {
            mTraceableDialogService.CallCancelHandler();
        }

        private void ExecuteOkCommand()
        {
            mTraceableDialogService.CallOkHandler();
        }

        private Boolean CanExecuteOkCommand()
        {
            return base.CanExecuteCloseCommand();
        }

        /// <summary>
        /// Writes straight into the dictionary instead of going through DoCommandCheckChanged, so
        /// loading the settings executes no commands. PresentationSettings must be non-null here.
        /// </summary>
        public void RefreshEntries()
        {
            // Store presentation settings for commandprocessor
            SetValueToPropertyBag(PresentationSettings.StorePromptsInWorkbook, nameof(StorePromptsInWorkbook));
            SetValueToPropertyBag(PresentationSettings.AutoRefreshOnOpen, nameof(AutoRefreshOnOpen));
            SetValueToPropertyBag(PresentationSettings.CleanseData, nameof(CleanseData));
            SetValueToPropertyBag(PresentationSettings.MergeVariables, nameof(MergeVariables));
            SetValueToPropertyBag(PresentationSettings.ShowPrompt, nameof(ShowPrompt));

            // An empty property name tells bindings that every property changed, so all five check
            // boxes re-read the dictionary.
            RaisePropertyChanged(String.Empty);
        }

        public void OKHandler()
        {
            if (CanExecuteCloseCommand())
            {
                // Set before closing, so DialogResult already holds true once the dialog has
                // closed.
                DialogResult = true;
                ExecuteCloseCommand();
            }
        }

        public void CancelHandler()
        {
            if (CanExecuteCloseCommand())
            {
                DialogResult = false;
                ExecuteCloseCommand();
            }
        }

        #endregion

        #region CommandProcessor

        public override string CommandProcessorName
        {
            get { return "WorkbookSettingsDialog"; }
        }

        public void ActivateForNextStepExecution()
        {
            mTraceableDialogService.DoActivate();
        }

        /// <summary>
        ///   Only return true if this system control has commands that need to be updated when certain change events occur, e.g. when the
        ///   active workbook changes. Then you need a command processor for this system control
        /// </summary>
        // ReSharper disable ConvertToAutoProperty
        public override Boolean CreateCommandProcessor
        {
            // Returning true gives this dialog its own command processor.
            // InitializeCommandsHandler registers the settings-changed command on it, and
            // ProcessingFinishedHandler listens to it.
            get { return true; }
        }

        public override Boolean CreateOwnUndoStack
        {
            get { return true; }
        }

        #endregion

        #region Event handling for command execution

        /// <summary>
        /// Example: if the dictionary already holds true for ShowPrompt and the binding sets true
        /// again, the method returns and no command runs. If the processor has no command under
        /// that name, the change is dropped and the check box keeps showing its old value.
        /// Otherwise the registered command's two properties are overwritten, and then the command
        /// is executed.
        /// </summary>
        private void DoCommandCheckChanged(Boolean iChecked, [CallerMemberName] String iPresentationSettingsPropertyName = null)
        {
            if(GetValueToPropertyBag(iPresentationSettingsPropertyName) == iChecked)
            {
                return;
            }

            PaCommandPresentationSettingsChanged lCommand = ControlCommandProcessor.GetCommand(PaCommandPresentationSettingsChanged.COMMAND_PRESENTATIONSETTINGS_CHANGED_WPF) as PaCommandPresentationSettingsChanged;

            if(lCommand != null)
            {
                lCommand.PresentationSettingsPropertyName = iPresentationSettingsPropertyName;
                lCommand.IsPresentationSettingActive = iChecked;

                ControlCommandProcessor.DoExecuteCommand(lCommand);
            }
        }

        public override void ProcessingFinishedHandler(Object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Ignores commands finished by other processors.
            if(sender.Equals(ControlCommandProcessor))
            {
                if(eventArgs.Command is PaCommandPresentationSettingsChanged)
                {
                    var lCommand = (PaCommandPresentationSettingsChanged)eventArgs.Command;

                    // The dictionary is updated before the notification below, so the property
                    // getter that bindings call back returns the new value.
                    SetValueToPropertyBag(lCommand.IsPresentationSettingActive, lCommand.PresentationSettingsPropertyName);

                    RaisePropertyChanged(lCommand.PresentationSettingsPropertyName);

                    // CnPresentationSettings must have a property with exactly this name;
                    // otherwise GetProperty returns null and there is nothing to set.
                    this.PresentationSettings.GetType().GetProperty(lCommand.PresentationSettingsPropertyName).SetValue(this.PresentationSettings, lCommand.IsPresentationSettingActive);
                }
            }
        }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // Nobody cares!
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            // Nobody cares!
        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // This instance exists to supply the command name. It is added only if no command with
            // that name is registered yet; otherwise it is discarded.
            PaCommandPresentationSettingsChanged lChangedCommand = new PaCommandPresentationSettingsChanged(commandProcessor);

            // if commandProcessor already knew the command, don't register it again!
            if(commandProcessor.GetCommand(lChangedCommand.Name) == null)
            {
                commandProcessor.AddCommand(lChangedCommand);
            }
        }
        #endregion

        #region Trace handling

        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            mTraceableDialogService = service;

            CoCommandContext lCommandContext = null;

            // In the designer the context stays null and the session is not touched.
            if(!IsInDesignMode)
            {
                CoCommandProcessor lCommandProcessor = CrSession.Instance.CommandManager.MainCommandProcessor;

                lCommandContext = lCommandProcessor.CommandContext;
            }

            // Passes true and the main processor's context, or null in design mode, to the dialog
            // service's command setup.
            mTraceableDialogService.InitializeCommandInfrastructure(true,lCommandContext);
        }

        public void Dispose()
        {
            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;
        }

        #endregion
    }
}
