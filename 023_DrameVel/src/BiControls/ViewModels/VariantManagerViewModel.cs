/*
 * Drives a dialog that lists the user's own variants, plus the public ones when global variants
 * are enabled, and lets one row at a time be edited, retyped, renamed or deleted. Edits and
 * deletions are not applied to the row directly. Each is written into a clone of the
 * Variant.Change or Variant.Remove command and run through ControlCommandProcessor.
 * ProcessingFinishedHandler then updates the row, removes it or shows an error, depending on the
 * result. InitializeCommandsHandler registers the two command instances on the processor it is
 * given, and Dispose removes them again and releases the traceable dialog service that the
 * constructor set up.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BiControls.ViewModels.Interfaces;
using BiControls.ViewModels.Models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.models.variants;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;

namespace BiControls.ViewModels
{
    public class VariantManagerViewModel : CloseableViewModel, IVariantManager, ITraceableViewModel, ICnCommandEnabledDialog, IDisposable
    {
        #region Fields
        /// <summary>
        /// Created in the constructor through SetTraceableDialogService. OK is routed through it,
        /// and Dispose disposes it and then sets this field to null.
        /// </summary>
        private CnTraceableDialogService _traceableDialogService;
        private readonly CrVariantsManager _variantsManager;
        private ObservableCollection<Variant> _itemsCollection;
        /// <summary>
        /// The command instances registered on the processor. They are kept so that later
        /// InitializeCommandsHandler calls reuse them and Dispose can remove them.
        /// </summary>
        private IList<CoCommandBase> _commands;
        /// <summary>
        /// The last processor passed to InitializeCommandsHandler; Dispose removes the registered
        /// commands from this one.
        /// </summary>
        private CoCommandProcessor _commandProcessor;
        private string _editButton;
        private string _deleteButton;
        private string _cancelButton;
        private string _applyButton;
        private string _closeButton;
        #endregion

        #region Constructor
        public VariantManagerViewModel(CrVariantsManager variantsManager)
        {
            _variantsManager = variantsManager;

            // These four hold resource names rather than display text, whereas CloseButton and the
            // labels below get localized text.
            EditButton = "General_Edit_PNG"; 
            DeleteButton = "PromptsDialog_Delete";
            CancelButton = "PromptsDialog_Cancel";
            ApplyButton = "PromptsDialog_CheckOk";

            // Each label is looked up by localization key, with the second argument passed as the
            // default text.
            DialogTitle = CoLanguageOptions.GetLocalizedText("lbl.VariantManager.DialogTitle", "Variant Settings");
            TableHeaderName = CoLanguageOptions.GetLocalizedText("lbl.VariantManager.Name", "Name");
            TableHeaderType = CoLanguageOptions.GetLocalizedText("lbl.VariantManager.Type", "Type");
            TableHeaderTechnicalName = CoLanguageOptions.GetLocalizedText("lbl.VariantManager.TechnicalName", "Technical Name");
            UserType = CoLanguageOptions.GetLocalizedText("lbl.VariantManager.Type.User", "User");
            GlobalType = CoLanguageOptions.GetLocalizedText("lbl.VariantManager.Type.Global", "Global");
            CloseButton = CoLanguageOptions.GetLocalizedText("btn.Close", "Close");
            ApplyTooltip = CoLanguageOptions.GetLocalizedText("ttp.variants.conf", "Confirm Variant Setting");
            CancelTooltip = CoLanguageOptions.GetLocalizedText("ttp.variants.canc", "Cancel");
            DeleteTooltip = CoLanguageOptions.GetLocalizedText("ttp.variants.del", "Delete Variant Setting");
            EditTooltip = CoLanguageOptions.GetLocalizedText("ttp.variants.edit", "Edit Variant Setting");


            // FillCollection reads _variantsManager, so it must run after that field is set above.
            FillCollection();
            SetTraceableDialogService(new CnTraceableDialogService(this));
        }
        /// <summary>
        /// Adds the user's own variants first, and adds the public ones only when global variants
        /// are enabled. Each group is sorted by Description on its own, so a public row never comes
        /// before a user row. For example, user variants B and A with public variants C and A give
        /// the rows A, B, C, A. Sort reorders the lists returned by the manager themselves.
        /// </summary>
        private void FillCollection()
        {
            bool globalVariantsAreEnabled = _variantsManager.AreGlobalVariantsEnabled;

            List<CrVariant> ownVariants = _variantsManager.GetUserVariants();
            ownVariants.Sort((s1, s2) => string.Compare(s1.Description, s2.Description));
            foreach (CrVariant variant in ownVariants)
            {
                ItemsCollection.Add(new Variant(variant, globalVariantsAreEnabled));
            }

            if (!globalVariantsAreEnabled)
            {
                return;
            }

            List<CrVariant> publicVariants = _variantsManager.GetPublicVariants();
            publicVariants.Sort((s1, s2) => string.Compare(s1.Description, s2.Description));
            foreach (CrVariant variant in publicVariants)
            {
                ItemsCollection.Add(new Variant(variant, globalVariantsAreEnabled));
            }
        }
        #endregion

        #region Properties
        public string ApplyButton { get { return _applyButton; } set { Set(ref _applyButton, value); } }
        public string CancelButton { get { return _cancelButton; } set { Set(ref _cancelButton, value); } }
        public string DeleteButton { get { return _deleteButton; } set { Set(ref _deleteButton, value); } }
        public string EditButton { get { return _editButton; } set { Set(ref _editButton, value); } }
        public string CloseButton { get { return _closeButton; } set { Set(ref _closeButton, value); } }
        public string TableHeaderName { get; set; }
        public string TableHeaderTechnicalName { get; set; }
        public string TableHeaderType { get; set; }
        public string ApplyTooltip { get; set; }
        public string CancelTooltip { get; set; }
        public string DeleteTooltip { get; set; }
        public string EditTooltip { get; set; }    
        public string DialogTitle { get; set; }     
        public string UserType { get; set; }
        public string GlobalType { get; set; }
        /// <summary>
        /// Created on first get, which lets FillCollection add to it during construction. Assigning
        /// through the setter replaces the list without raising a change notification.
        /// </summary>
        public ObservableCollection<Variant> ItemsCollection
        {
            get { return _itemsCollection ?? (_itemsCollection = new ObservableCollection<Variant>()); }
            set { _itemsCollection = value; }
        }
        #endregion

        #region Commands
        /// <summary>
        /// A new RelayCommand is built on every get. OK is handed to the traceable dialog service
        /// rather than closing the dialog here.
        /// </summary>
        public ICommand OkCommand
        {
            get { return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand); }
        }
        private bool CanExecuteOkCommand()
        {
            return true;
        }
        private void ExecuteOkCommand()
        {
            _traceableDialogService.CallOkHandler();
        }

        public ICommand EditCommand
        {
            get { return new RelayCommand<Variant>(ExecuteEditCommand, CanExecuteEditCommand); }
        }
        /// <summary>
        /// Edit is allowed only while no row is in edit mode, so at most one row is ever being
        /// edited. The variant argument itself is not inspected.
        /// </summary>
        private bool CanExecuteEditCommand(Variant variant)
        {
            return !ItemsCollection.Any(x => x.EditMode);   // only one edit mode allowed
        }
        private void ExecuteEditCommand(Variant variant)
        {
            variant.EditMode = true;
            // Makes WPF re-query CanExecute, so Edit and Delete on the other rows are disabled
            // straight away.
            CommandManager.InvalidateRequerySuggested();
        }

        public ICommand ApplyCommand
        {
            get { return new RelayCommand<Variant>(ExecuteApplyCommand, CanExecuteApplyCommand); }
        }
        /// <summary>
        /// Apply needs the row to be in edit mode and its name to be non-empty. For a user variant,
        /// the name only has to be unique. For a global variant, the technical name is first
        /// normalised by the manager, and the result must be neither "*" nor empty and must be
        /// unique for this variant. In addition, the name or the technical name must differ from
        /// the stored values. For example, a global row whose name and technical name are both
        /// unchanged stays disabled, and changing either one enables it.
        /// </summary>
        private bool CanExecuteApplyCommand(Variant variant)
        {
            if (variant.EditMode == false)
            {
                return false;
            }
            string errorText;
            if (variant.UserVariant)
            {
                errorText = variant.Name;
                if (errorText != string.Empty && _variantsManager.IsDescriptionUnique(errorText))
                {
                    return true;
                }
                return false;
            }

            // "*" is the value that TypeChangedCommand puts in when a row is switched to global,
            // so Apply stays off until a real technical name replaces it.
            string validTechnicalName = _variantsManager.GetValidTechnicalName(variant.TechnicalName);
            errorText = variant.Name;
            if (errorText != string.Empty && validTechnicalName != "*" && validTechnicalName != string.Empty && _variantsManager.IsTechnicalNameUnique(variant.CrVariant, validTechnicalName)
                && (errorText != variant.CrVariant.Description || validTechnicalName != variant.CrVariant.TechnicalName))
            {
                return true;
            }
            return false;
        }
        private void ExecuteApplyCommand(Variant variant)
        {
            // The command is a clone looked up by name. If the lookup does not yield a
            // CrCommandVariantChange, the cast gives null and nothing runs. The command carries
            // both the original and the new values, and the row is attached as Object so that
            // ProcessingFinishedHandler can update it after execution.
            CrCommandVariantChange command = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Variant.Change") as CrCommandVariantChange;
            if (command != null)
            {
                command.Object = variant;
                command.Variant = variant.CrVariant;
                command.OriginalDescription = variant.CrVariant.Description;
                command.OriginalTechnicalName = variant.CrVariant.TechnicalName;
                command.OriginalUserType = variant.CrVariant.UserVariant;
                command.OriginalDefaultVariant = variant.CrVariant.DefaultVariant;
                command.Description = variant.Name;
                // Normalised the same way as in CanExecuteApplyCommand, so the value that was
                // validated is the value that gets sent.
                command.TechnicalName = _variantsManager.GetValidTechnicalName(variant.TechnicalName);
                command.UserType = variant.UserVariant;

                ControlCommandProcessor.DoExecuteCommand(command);
            }
        }

        public ICommand CancelCommand
        {
            get { return new RelayCommand<Variant>(ExecuteCancelCommand, CanExecuteCancelCommand); }
        }
        private bool CanExecuteCancelCommand(Variant variant)
        {
            return true;
        }
        private void ExecuteCancelCommand(Variant variant)
        {
            // Cancel restores the row through Variant.Reset and sends nothing to the command
            // processor.
            variant.Reset();
        }

        public ICommand DeleteCommand
        {
            get { return new RelayCommand<Variant>(ExecuteDeleteCommand, CanExecuteDeleteCommand); }
        }
        private bool CanExecuteDeleteCommand(Variant variant)
        {
            // Like Edit, Delete is blocked while any row is in edit mode, including the row that
            // would be deleted.
            return !ItemsCollection.Any(x => x.EditMode);   // only delete, if no other variant is in edit mode
        }
        private void ExecuteDeleteCommand(Variant variant)
        {
            string caption = CoLanguageOptions.GetLocalizedText("enm.logSev.warn", "Warning");
            string text = CoLanguageOptions.GetLocalizedText("msg.variants.delete", "Do you really want to delete '{0}'?", variant.Name);
            MessageBoxIcon icon = MessageBoxIcon.Exclamation;
            // Nothing happens unless the user answers Yes. On Yes, a Remove command clone is
            // filled in and executed, and the row leaves the list only after
            // ProcessingFinishedHandler sees that it succeeded.
            DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.YesNo, icon);
            if (dialogResult == DialogResult.Yes)
            {
                CrCommandVariantRemove command = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Variant.Remove") as CrCommandVariantRemove;
                if (command != null)
                {
                    command.Object = variant;
                    command.Variant = variant.CrVariant;
                    ControlCommandProcessor.DoExecuteCommand(command);
                }
            }
        }

        public ICommand TypeChangedCommand
        {
            get { return new RelayCommand<Variant>(ExecuteTypeChangedCommand, CanExecuteTypeChangedCommand); }
        }
        private bool CanExecuteTypeChangedCommand(Variant variant)
        {
            return true;
        }
        /// <summary>
        /// Switching a row to a user variant restores its stored technical name. Switching it to
        /// global puts in "*" as a placeholder, which keeps Apply disabled until it is replaced.
        /// </summary>
        private void ExecuteTypeChangedCommand(Variant variant)
        {
            if (variant.UserVariant)
            {
                variant.TechnicalName = variant.CrVariant.TechnicalName;
            }
            else
            {
                variant.TechnicalName = "*";
            }
        }
        
        public ICommand TechnicalNameEnteredCommand
        {
            get { return new RelayCommand<Variant>(ExecuteTechnicalNameEnteredCommand, CanExecuteTechnicalNameEnteredCommand); }
        }
        private bool CanExecuteTechnicalNameEnteredCommand(Variant variant)
        {
            return true;
        }
        private void ExecuteTechnicalNameEnteredCommand(Variant variant)
        {
            // Clears the "*" placeholder so the field is empty for input. Any other value is left
            // as it is.
            if (variant.TechnicalName == "*")
            {
                variant.TechnicalName = string.Empty;
            }
        }
        #endregion

        #region Methods of ICnCommandEnabledControl
        /// <summary>
        /// Handles the CommandsDeserialized event of command processor  
        /// </summary>
        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Handles the ContextsDeserialized event of command processor  
        /// </summary>
        public override void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Callback for clicking button 'OK', respectively Key Enter.  
        /// </summary>
        public void OKHandler()
        {
            // Per-row changes have already gone through the processor, so closing here commits
            // nothing further. If no close handler is attached, OK does nothing.
            if (CanExecuteCloseCommand())
            {
                // Note: Don't call the 'OK' command here but the 'Close' command directly.
                // Otherwise all changes on the context are dispatched to the CommandProcessor.
                ExecuteCloseCommand();
            }
        }

        /// <summary>
        /// Callback for clicking button 'Cancel'.
        /// </summary>
        public void CancelHandler()
        {
        }

        /// <summary>
        /// The CommandProcessor's name
        /// </summary>
        public override string CommandProcessorName
        {
            get
            {
                return "VariantManager";
            }
        }

        /// <summary>
        /// Specifies whether or not this control has command processor
        /// </summary>
        public override bool CreateCommandProcessor
        {
            get
            {
                // This dialog gets a command processor of its own, but it does not keep its own
                // undo stack.
                return true;
            }
        }

        /// <summary>
        /// Specifies whether or not an own undo stack should be used
        /// </summary>
        public override bool CreateOwnUndoStack
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Prepares the command for execution.
        /// </summary>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // If the commands already exist and the processor already has every one of them by
            // name, registration is skipped, so repeated calls do not add duplicates.
            if (_commands != null && _commands.Any())
            {
                if (_commands.Select(c => c.Name).All(commandProcessor.HasCommand))
                {
                    return;
                }
            }

            // The same two instances are reused when a processor lacks some of them; they are
            // added again rather than recreated.
            if (_commands == null)
            {
                _commands = new List<CoCommandBase>
                {
                    new CrCommandVariantRemove(commandProcessor),
                    new CrCommandVariantChange(commandProcessor)
                };
            }
            commandProcessor.AddCommands(_commands);
            // Kept so that Dispose can remove the commands from this processor.
            _commandProcessor = commandProcessor;
        }

        /// <summary>
        /// Handles centrally the event ProcessingFinished.
        /// </summary>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Change and Remove results are told apart by type, and any other command is ignored.
            CrCommandVariantChange changeCommand = eventArgs.Command as CrCommandVariantChange;
            if (changeCommand != null)
            {
                if (changeCommand.ExecutionResult)
                {
                    Variant variant = changeCommand.Object as Variant;
                    if (variant != null)
                    {
                        // On success, the row takes the values of the command's Variant and leaves
                        // edit mode, and CanExecute is re-queried so that Edit and Delete become
                        // available again.
                        variant.Assign(changeCommand.Variant);
                        variant.EditMode = false;
                        CommandManager.InvalidateRequerySuggested();
                    }
                }
                else
                {
                    // On failure, an error message is queued with the original description as Var1
                    // and the message UI is shown. The row stays in edit mode so the user can
                    // correct it.
                    int localizationKey = 112001;
                    CoMessengerConfig messageConfig = new CoMessengerConfig(CoeMessageType.Error, localizationKey) { Var1 = changeCommand.OriginalDescription };
                    CnSession.Instance.Messenger.Add(messageConfig, null);
                    CnSession.Instance.MessageUi.Show();
                }
                return;
            }

            CrCommandVariantRemove removeCommand = eventArgs.Command as CrCommandVariantRemove;
            if (removeCommand != null)
            {
                if (removeCommand.ExecutionResult)
                {
                    Variant variant = removeCommand.Object as Variant;
                    if (variant != null)
                    {
                        // Uses the backing field, which ItemsCollection already created during
                        // construction.
                        _itemsCollection.Remove(variant);
                    }
                }
                else
                {
                    // A failed removal leaves the row in the list and reports the error the same
                    // way as a failed change, but with no variable.
                    int localizationKey = 112002;
                    CoMessengerConfig messageConfig = new CoMessengerConfig(CoeMessageType.Error, localizationKey);
                    CnSession.Instance.Messenger.Add(messageConfig, null);
                    CnSession.Instance.MessageUi.Show();
                }
            }
        }

        #endregion
        #region Methods of ITraceableViewModel
        /// <summary>
        /// Set the traceable dialog service
        /// </summary>
        /// <param name="service"></param>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            _traceableDialogService = service;
            CoCommandContext commandContext = null;
            // In design mode no session is read, and the service is initialised with a null
            // context.
            if (!IsInDesignMode)
            {
                CoSession session = CnSession.Instance;    
                commandContext = session.CommandManager.MainCommandProcessor.CommandContext;
            }
            _traceableDialogService.InitializeCommandInfrastructure(true, commandContext);
        }
        /// <summary>
        /// Called by dispatching Enter, Tab or similar
        /// </summary>
        public void ActivateForNextStepExecution()
        {
            // Forwards activation to the traceable dialog service.
            _traceableDialogService.DoActivate();
        }
        #endregion

        #region Methods of IDisposable
        /// <summary>
        /// Disposes the instance
        /// </summary>
        public void Dispose()
        {
            // The commands are copied to an array before the list is cleared, so RemoveCommands
            // still receives them; when there are no commands, an empty array is passed. Because
            // the service is set to null afterwards, a second Dispose does not dispose it again.
            IList<CoCommandBase> commands = _commands;
            var commandsAsArray = commands?.ToArray() ?? new CoCommandBase[] { };
            _commands?.Clear();
            _commandProcessor?.RemoveCommands(commandsAsArray, true);
            _traceableDialogService?.Dispose();
            _traceableDialogService = null;
        }
        #endregion
    }
}
