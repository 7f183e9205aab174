/*
 * Backs a dialog that edits one table design rule component. It keeps the component's dimension
 * members, a copy of them without the rows and columns lines for the restrictions view, and the
 * dimensions that can still be added, which are read from the table design manager's add-line
 * operations. User actions (add, delete, option or line change, value help) are not applied
 * directly: each clones a named command from ControlCommandProcessor, fills it in and executes it,
 * and the command does the change. After a command is processed or deserialized,
 * ProcessingFinishedHandler and CommandDeserializedHandler find the affected member again by
 * SingleDimensionMemberId and reattach results, entries or callbacks. A derived class supplies the
 * data through InitMemberList and decides through CanExecuteOkCommand when OK is allowed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using BiControls.Models;
using BiControls.Models.Enums;
using BiExcelBase.commands.RuleEditor;
using BiExcelBase.ViewModels.Interfaces;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiExcelBase.ViewModels
{
    /// <summary>
    /// View Model of FormulaComponentWindow, TD Rule components,
    /// </summary>
    public abstract class FormulaComponentViewModel : CloseableViewModel, IFormulaComponentViewModel, ITraceableViewModel, ITraceableDialogServiceUser, ICnCommandEnabledDialog, ICnCommandEnabledControl, ISupportDialogResult
    {
        /// <summary>
        /// Stored in ExcecutionId of the shared selection-changed command, so the handlers can tell
        /// a line drop-down change from an option drop-down change, which both use the same command
        /// type.
        /// </summary>
        private const string EXECUTE_LINE_CHANGE_COMMAND = "EditLineDropDown";
        private const string EXECUTE_OPTION_CHANGE_COMMAND = "EditOptionDropDown";

        /// <summary>
        /// Raised by OKHandler and CancelHandler with null event args, before DialogResult is set
        /// and the close command runs.
        /// </summary>
        public event EventHandler Closed;

        /// <summary>
        /// Set in the constructor through SetTraceableDialogService; OK and Cancel are routed
        /// through it.
        /// </summary>
        protected CnTraceableDialogService _traceableDialogService;
        protected ICrDataProvider _dataProvider;
        protected ITableDesignManager _tableDesignManager;
        protected DropDownEntry _selectedDimension;
        protected IQvCharacteristicMember _selectedDimensionCharacteristicMember;
        private ObservableCollection<SingleDimensionMember> _memberList;
        private ObservableCollection<DropDownEntry> _optionDropDownSource;
        private bool _readOnlyMode;
        private DropDownEntry _optionDropDownItem;
        private string _messageText;

        /// <summary>
        /// The data provider must expose a query view whose module manager is an IModuleManager;
        /// otherwise the cast throws InvalidCastException.
        /// </summary>
        protected FormulaComponentViewModel(ICrDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
            IModuleManager moduleManager = (IModuleManager)dataProvider.CrQueryView.QueryView.getModuleManager();
            _tableDesignManager = moduleManager.getTableDesignManager();            

            OkButton = CoLanguageOptions.GetLocalizedText("btn.Ok", "Ok");
            CancelButton = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");


            LocationLabel = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Location", "Location");
            RestrictionsLabel = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Restrictions", "Restrictions");

            // Created with this view model and initialised with the main command context before
            // any of this dialog's commands can run.
            SetTraceableDialogService(new CnTraceableDialogService(this));

            // Each entry uses the same untranslated string as key and display text; keys, not
            // texts, are compared later, as in CanExecuteShowValueHelpCommand.
            OptionDropDownSource = new ObservableCollection<DropDownEntry>
            {
                new DropDownEntry("All Members", "All Members", null),
                new DropDownEntry("Member", "Member", null),
                new DropDownEntry("Total", "Total", null),
                new DropDownEntry("Line", "Line", null)
            };
            
            // Starts on the first entry, "All Members".
            OptionDropDownItem = OptionDropDownSource[0];

            // A new dialog starts read-only until a caller changes the flag.
            ReadOnlyMode = true;
        }

        public string Title { get; protected set; }

        public string LocationLabel { get; }

        public string RestrictionsLabel { get; }

        /// <summary>
        /// Setting a list rebuilds RestrictionsMemberList and subscribes to the new list's changes.
        /// The value must not be null, because the restrictions copy is built from it. This setter
        /// raises no PropertyChanged for MemberList itself.
        /// </summary>
        public ObservableCollection<SingleDimensionMember> MemberList
        {
            get
            {
                return _memberList;
            }
            set
            {
                // The old reference is kept only to recognise the first non-null assignment below.
                ObservableCollection<SingleDimensionMember> oldMemberList = _memberList;
                _memberList = value;
                InitRestrictionsMemberList();
                
                // Keeps RestrictionsMemberList in step when the add and delete commands change
                // MemberList in place.
                _memberList.CollectionChanged += _memberList_CollectionChanged;

                // only at first setting
                if (oldMemberList == null && _memberList != null)
                {
                    // AvailableDimensions is filled from the table design operations only on this
                    // first assignment; a later assignment of another list does not fill it again.
                    InitAvailableDimensions();
                }
            }
        }

        /// <summary>
        /// Set by InitMemberList before MemberList, so the first restrictions rebuild can already
        /// leave this line out.
        /// </summary>
        public SingleDimensionMember ColumnsLine { get; private set; }

        public SingleDimensionMember RowsLine { get; private set; }

        /// <summary>
        /// Any change, whether add, remove or replace, rebuilds the whole restrictions copy and
        /// does not patch it.
        /// </summary>
        private void _memberList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // update restrictions member list
            InitRestrictionsMemberList();
        }

        /// <summary>
        /// A separate collection: removing items from it never touches MemberList.
        /// </summary>
        public ObservableCollection<SingleDimensionMember> RestrictionsMemberList { get; private set; }

        private void InitRestrictionsMemberList()
        {
            // The property is automatic and raises no notification itself; the explicit
            // RaisePropertyChanged below tells bindings about the new instance.
            RestrictionsMemberList = null;
            // Example: MemberList [A, ColumnsLine, B, RowsLine] gives [A, B]. Remove returns false
            // without throwing when a line is null or not in the list.
            RestrictionsMemberList = new ObservableCollection<SingleDimensionMember>(MemberList);

            //remove lines
            RestrictionsMemberList.Remove(ColumnsLine);
            RestrictionsMemberList.Remove(RowsLine);
            RaisePropertyChanged(nameof(RestrictionsMemberList));
        }

        /// <summary>
        /// Dimensions not yet in MemberList. The add command removes an entry and the delete
        /// command appends one built from the removed member's characteristic.
        /// </summary>
        public ObservableCollection<DropDownEntry> AvailableDimensions { get; private set; }

        public DropDownEntry SelectedDimension
        {
            get { return _selectedDimension; }
            set
            {
                // Set returns true only when the value really changed, so picking the same
                // dimension again keeps the member chosen for it.
                if (Set(ref _selectedDimension, value))
                {
                    SelectedDimensionCharacteristicMember = null;
                }
            }
        }

        public IQvCharacteristicMember SelectedDimensionCharacteristicMember
        {
            get
            {
                return _selectedDimensionCharacteristicMember;
            }
            set
            {
                // SelectedDimensionMemberValue is derived from this field, so its change has to be
                // announced by hand.
                if (Set(ref _selectedDimensionCharacteristicMember, value))
                {
                    RaisePropertyChanged(nameof(SelectedDimensionMemberValue));
                }
            }
        }

        /// <summary>
        /// Empty string while no member is chosen, otherwise the member's display string.
        /// </summary>
        public string SelectedDimensionMemberValue
        {
            get
            {
                if (_selectedDimensionCharacteristicMember == null)
                {
                    return string.Empty;
                }

                return _selectedDimensionCharacteristicMember.getDisplayString();
            }
        }

        public string OkButton { get; private set; }
        public string CancelButton { get; private set; }

        public bool ReadOnlyMode
        {
            get
            {
                return _readOnlyMode;
            }
            set
            {
                Set(ref _readOnlyMode, value);
            }
        }

        /// <summary>
        /// Flag that indicates if rule is in member edit mode, else it is in structure edit mode.
        /// </summary>
        public bool MemberEditMode { get; set; }

        /// <summary>
        /// The dialog-level option list; each SingleDimensionMember has its own
        /// OptionDropDownSource, which the command handlers use.
        /// </summary>
        public ObservableCollection<DropDownEntry> OptionDropDownSource
        {
            get
            {
                return _optionDropDownSource;
            }
            set
            {
                Set(ref _optionDropDownSource, value);
            }
        }

        public DropDownEntry OptionDropDownItem
        {
            get
            {
                return _optionDropDownItem;
            }
            set
            {
                Set(ref _optionDropDownItem, value);
            }
        }

        /// <summary>
        /// A new RelayCommand is built on every read of the property; it can run whenever
        /// ControlCommandProcessor exists.
        /// </summary>
        public ICommand OptionDropDownChangedCommand => new RelayCommand<SingleDimensionMember>(ExcecuteOptionDropDownChangedCommand, CanExcecuteOptionDropDownChangedCommand);

        private bool CanExcecuteOptionDropDownChangedCommand(SingleDimensionMember arg)
        {
            return ControlCommandProcessor != null;
        }

        /// <summary>
        /// Runs inside a user action with wait cursor. The cloned command carries the member's
        /// ChangeSelection as callback, the chosen option entry and its key, the member id and the
        /// option-change id. The member must have an option selected, since its key is read without
        /// a check. If the clone is not of the expected type, nothing runs.
        /// </summary>
        private void ExcecuteOptionDropDownChangedCommand(SingleDimensionMember singleDimensionMember)
        {
            UserActionProcessor userActionProcessor = new UserActionProcessor();
            userActionProcessor.DoUserAction(
                delegate
                {
                    EaCommandSingleDimensionMemberSelectionChanged lEaCommandTdRuleFilterChange = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EaCommandSingleDimensionMemberSelectionChanged") as EaCommandSingleDimensionMemberSelectionChanged;

                    if (lEaCommandTdRuleFilterChange != null)
                    {
                        lEaCommandTdRuleFilterChange.ExecutionCallback = singleDimensionMember.ChangeSelection;
                        lEaCommandTdRuleFilterChange.DropDownEntry = singleDimensionMember.OptionDropDownItem;
                        lEaCommandTdRuleFilterChange.DropDownEntryKey = singleDimensionMember.OptionDropDownItem.Key;
                        lEaCommandTdRuleFilterChange.SingleDimensionMemberId = singleDimensionMember.SingleDimensionMemberId;
                        // CommandDeserializedHandler checks for this id to rebuild the entry and
                        // the callback from the key and the member id.
                        lEaCommandTdRuleFilterChange.ExcecutionId = EXECUTE_OPTION_CHANGE_COMMAND;
                        ControlCommandProcessor.DoExecuteCommand(lEaCommandTdRuleFilterChange);
                    }
                },
                CoUseWaitCursorEnum.Yes,
                null);
        }

        /// <summary>
        /// Can run only for a non-null member and while ControlCommandProcessor exists.
        /// </summary>
        public ICommand DeleteCommand => new RelayCommand<SingleDimensionMember>(ExecuteDeleteCommand, CanExecuteDeleteCommand);
  
        private bool CanExecuteDeleteCommand(SingleDimensionMember singleDimensionMember)
        {
            return singleDimensionMember != null && ControlCommandProcessor != null;
        }

        /// <summary>
        /// The command gets this view model and the member; its ExecuteCommand changes MemberList
        /// and AvailableDimensions.
        /// </summary>
        private void ExecuteDeleteCommand(SingleDimensionMember singleDimensionMember)
        {
            CommandDeleteFormulaComponentDimension commandClone = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.DeleteFormulaComponentDimension") as CommandDeleteFormulaComponentDimension;
            if(commandClone != null)
            {
                commandClone.FormulaComponentViewModel = this;
                commandClone.SingleDimensionMember = singleDimensionMember;
                ControlCommandProcessor.DoExecuteCommand(commandClone);
            }
        }

        public ICommand AddCommand => new RelayCommand<DropDownEntry>(ExecuteAddCommand, CanExecuteAddCommand);

        private bool CanExecuteAddCommand(DropDownEntry dropDownEntry)
        {
            return dropDownEntry != null && ControlCommandProcessor != null;
        }

        /// <summary>
        /// The chosen dimension entry goes with the command; CommandAddFormulaComponentDimension
        /// builds the new member from it.
        /// </summary>
        private void ExecuteAddCommand(DropDownEntry dropDownEntry)
        {
            CommandAddFormulaComponentDimension commandClone = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.AddFormulaComponentDimension") as CommandAddFormulaComponentDimension;
            if (commandClone != null)
            {
                commandClone.FormulaComponentViewModel = this;
                commandClone.DropDownEntry = dropDownEntry;
                ControlCommandProcessor.DoExecuteCommand(commandClone);
            }
        }

        public ICommand OkCommand => new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);

        /// <summary>
        /// Always false here, so OK stays disabled unless a derived class overrides this.
        /// </summary>
        protected virtual bool CanExecuteOkCommand()
        {
            return false;
        }

        private void ExecuteOkCommand()
        {
            // Runs the service's OK handling as a modeless user action. This method does not close
            // the dialog; OKHandler is the member that sets DialogResult and closes.
            CnSession.Instance.DoAmodalUserAction(delegate { _traceableDialogService.CallOkHandler(); }, CoUseWaitCursorEnum.WhenCallback0);
        }

        public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand);

        private void ExecuteCancelCommand()
        {
            _traceableDialogService.CallCancelHandler();
        }
 
        public ICommand ShowValueHelpCommand => new RelayCommand<object>(ExecuteShowValueHelpCommand, CanExecuteShowValueHelpCommand);

        /// <summary>
        /// Only a SingleDimensionMember whose option key equals the Member location type gets value
        /// help. A DropDownEntry parameter is always refused here, although Execute accepts one.
        /// </summary>
        private bool CanExecuteShowValueHelpCommand(object commandParameter)
        {
            // allow value help only for members with action restriction
            if (commandParameter is SingleDimensionMember)
            {
                SingleDimensionMember singleDimensionMember = (SingleDimensionMember)commandParameter;
                if (singleDimensionMember.OptionDropDownItem != null)
                { 
                    if (singleDimensionMember.OptionDropDownItem.Key.Equals(RuleLocationType.Member.ToString()))        
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The parameter is either a SingleDimensionMember already in the list, or a DropDownEntry
        /// for a dimension that has not been added yet. Any other type leaves both casts null, and
        /// the launcher then returns false.
        /// </summary>
        private void ExecuteShowValueHelpCommand(object commandParameter)
        {
            if(commandParameter == null)
            {
                return;
            }

            SingleDimensionMember member = commandParameter as SingleDimensionMember;
            DropDownEntry entry = commandParameter as DropDownEntry;

            // if dropdownentry is passed only the characteristic
            if (entry != null)
            {
                // A temporary member is built from the entry's characteristic and seeded with the
                // member currently chosen, so value help opens on the current choice.
                member = new SingleDimensionMember(entry.BicsObject as IQvCharacteristic);
                member.CharacteristicMember = SelectedDimensionCharacteristicMember;
            }

            bool valueHelpExecuted = this.LaunchSelectorWithLocalContext(member);

            // Only the temporary member needs its result copied back; for a listed member the
            // launcher already wrote CharacteristicMember onto the member itself.
            if(valueHelpExecuted && entry != null && member.CharacteristicMember != null)
            {
                SelectedDimensionCharacteristicMember = member.CharacteristicMember;
            }
        }

        public ICommand ActionChangedCommand => new RelayCommand<SingleDimensionMember>(ExecuteActionChangedCommand, CanExecuteActionChangedCommand);

        private bool CanExecuteActionChangedCommand(SingleDimensionMember arg)
        {
            return ControlCommandProcessor != null;
        }

        /// <summary>
        /// Same flow as the option change, but with the member's selected line; the key is null
        /// when no line is selected, and the line-change id marks it for ProcessingFinishedHandler.
        /// </summary>
        private void ExecuteActionChangedCommand(SingleDimensionMember dimensionMember)
        {
            UserActionProcessor userActionProcessor = new UserActionProcessor();
            userActionProcessor.DoUserAction(
                delegate
                {
                    EaCommandSingleDimensionMemberSelectionChanged lEaCommandTdRuleFilterChange = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EaCommandSingleDimensionMemberSelectionChanged") as EaCommandSingleDimensionMemberSelectionChanged;

                    if (lEaCommandTdRuleFilterChange != null)
                    {
                        lEaCommandTdRuleFilterChange.ExecutionCallback = dimensionMember.ChangeSelection;
                        lEaCommandTdRuleFilterChange.DropDownEntry = dimensionMember.SelectedLine;
                        lEaCommandTdRuleFilterChange.DropDownEntryKey = dimensionMember.SelectedLine != null ? dimensionMember.SelectedLine.Key : null;
                        lEaCommandTdRuleFilterChange.SingleDimensionMemberId = dimensionMember.SingleDimensionMemberId;
                        lEaCommandTdRuleFilterChange.ExcecutionId = EXECUTE_LINE_CHANGE_COMMAND;
                        ControlCommandProcessor.DoExecuteCommand(lEaCommandTdRuleFilterChange);
                    }
                },
                CoUseWaitCursorEnum.Yes,
                null);
        }

        public ICommand HeaderComboBoxClosedCommand => new RelayCommand(ExecuteHeaderComboBoxClosedCommand);

        /// <summary>
        /// Empty hook; derived classes may react when the header combo box closes.
        /// </summary>
        protected virtual void ExecuteHeaderComboBoxClosedCommand()
        {

        }

        /// <summary>
        /// Init table design rule member list from td component.
        /// </summary>
        /// <param name="formulaComponent">Table design component</param>
        protected void InitMemberList(FormulaComponent formulaComponent)
        {
            // The lines are assigned before MemberList so the restrictions rebuild inside the
            // setter already excludes them.
            ColumnsLine = formulaComponent.ColumnsLine;
            RowsLine = formulaComponent.RowsLine;
            // On the first call this also fills AvailableDimensions through the setter.
            MemberList = formulaComponent.MemberList;
            // init single dimension member ids for command context deserializing
            foreach (SingleDimensionMember singleDimensionMember in MemberList)
            {
                // Ids let the command handlers find members again after commands are serialized.
                // Only members present at this call get an id here, and two members with the same
                // DimensionText share an id, in which case FirstOrDefault finds the first.
                singleDimensionMember.SingleDimensionMemberId = singleDimensionMember.DimensionText;
            }

        }

        /// <summary>
        /// Walks the ADD_LINE operations in reverse order and appends one entry per operation: key
        /// is the operation id, text its description or else its name, and the operation itself is
        /// the entry's object. An existing list is kept and appended to.
        /// </summary>
        protected void InitAvailableDimensions()
        {
            java.util.Iterator iterator = _tableDesignManager.getOperations().getSubList(TdOperationGroupType.ADD_LINE).reverseIterator();

            if(AvailableDimensions == null)
            {
                AvailableDimensions = new ObservableCollection<DropDownEntry>();
            }

            while(iterator.hasNext())
            {
                ITableDesignOperationAddLine addLine = iterator.next() as ITableDesignOperationAddLine;
                DropDownEntry dropDownEntry = new DropDownEntry(
                                    addLine.getId(),
                                    addLine.hasDescription() ? addLine.getDescription() : addLine.getName(),
                                    addLine);

               AvailableDimensions.Add(dropDownEntry);
            }            
        }
 

        /// <summary>
        /// Returns true only when the value help command reports success. It returns false for a
        /// null member, when no ControlCommandProcessor exists, or after an exception. On success
        /// the first member of the selection becomes the member's CharacteristicMember.
        /// </summary>
        private bool LaunchSelectorWithLocalContext(SingleDimensionMember singleDimensionMember)
        {
            if (singleDimensionMember == null)
            {
                return false;
            }

            try
            {
                // CallbackStart here is paired with CallbackEnd in the finally block, so the pair
                // stays balanced even when an exception is reported.
                CnSession.Instance.CallbackStart();

                if (ControlCommandProcessor != null)
                {
                    CnCommandShowValueHelp consumerCommandinvokeQuERYViewValueHelp = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showValueHelp") as CnCommandShowValueHelp;

                    CrMemberSelection selection = CreateMemberSelection(singleDimensionMember);

                    // The member id goes with the command so ProcessingFinishedHandler and
                    // CommandDeserializedHandler can match the command back to this member.
                    consumerCommandinvokeQuERYViewValueHelp.ContextProviderTag = singleDimensionMember.Characteristic.getName();
                    consumerCommandinvokeQuERYViewValueHelp.InputText = singleDimensionMember.MemberValue;
                    consumerCommandinvokeQuERYViewValueHelp.ContextProvider = selection;
                    consumerCommandinvokeQuERYViewValueHelp.DimensionMemberId = singleDimensionMember.SingleDimensionMemberId;
                        

                    ControlCommandProcessor.DoExecuteCommand(consumerCommandinvokeQuERYViewValueHelp);

                    if (consumerCommandinvokeQuERYViewValueHelp.ExecutionResult)
                    {
                        singleDimensionMember.CharacteristicMember = ((ISingleMember)((java.util.List)selection.Members).get(0)).getSingleMember() as IQvCharacteristicMember;
                        
                    }
                    return consumerCommandinvokeQuERYViewValueHelp.ExecutionResult;
                }
            }
            catch (Exception ex)
            {
                //Notifies the user of the error
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex), null);
            }
            finally
            {
                // Runs on every path, so messages added in the catch block, or by the command, are
                // shown and then cleared.
                CnSession.Instance.MessageUi.Show();
                CnSession.Instance.MessageUi.ClearMessages();
                CnSession.Instance.CallbackEnd("LaunchSelectorWithLocalContext");
            }
            return false;
        }

        /// <summary>
        /// Builds a single-member selection for the value help. An existing CharacteristicMember is
        /// preferred; otherwise the typed MemberValue is passed as input string, for example "X"
        /// when no member is set; with neither, the list starts empty.
        /// </summary>
        private CrMemberSelection CreateMemberSelection(SingleDimensionMember singleDimensionMember)
        {
            CrMemberSelection selection = new CrMemberSelection();
            selection.Characteristic = _dataProvider.CrQueryView.GetCharacteristic(singleDimensionMember.Characteristic);
            selection.Members = singleDimensionMember.Characteristic.createSelectionComponentList();
            if (singleDimensionMember.CharacteristicMember != null)
            {
                selection.ComponentList.addMember(singleDimensionMember.CharacteristicMember);
            }
            else if(!String.IsNullOrEmpty(singleDimensionMember.MemberValue))
            {
                selection.ComponentList.setInputString(singleDimensionMember.MemberValue);
            }

            selection.SelectionType.SelectionTypeValue = CreSelectionType.Members;

            CrSelectorSelectionCapabilities capabilities = new CrSelectorSelectionCapabilities();
            capabilities.setSupportsSingleMember(true);
            selection.ExternalSelectionCapabilities = capabilities;
            return selection;
        }
        #region "traceable dialog service"	
        /// <summary>
        /// The service is initialised with the main command processor's context, not with this view
        /// model's own processor.
        /// </summary>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            _traceableDialogService = service;

            CoCommandContext iContext = null;
            iContext = CnSession.Instance.CommandManager.MainCommandProcessor.CommandContext;

            _traceableDialogService.InitializeCommandInfrastructure(true, iContext);
        }

        /// <summary>
        /// Does nothing when the dialog cannot close. Handlers of Closed still see the old
        /// DialogResult, because it is set only after the event.
        /// </summary>
        public void OKHandler()
        {
            if (CanExecuteCloseCommand())
            {
                if (Closed != null)
                {
                    Closed(this, null);
                }
                DialogResult = true;
                ExecuteCloseCommand();
            }
        }
        /// <summary>
        /// Same order as OKHandler, with DialogResult false.
        /// </summary>
        public void CancelHandler()
        {
            if (CanExecuteCloseCommand())
            {
                if (Closed != null)
                {
                    Closed(this, null);
                }
                DialogResult = false;
                ExecuteCloseCommand();
            }
        }
        #endregion

        #region "commanding handling with traceable dialog service"

        /// <summary>
        /// The same processor name is used for every derived view model.
        /// </summary>
        public override String CommandProcessorName
        {
            get { return "FormulaComponentViewModel"; }
        }
        public void ActivateForNextStepExecution()
        {
            _traceableDialogService.DoActivate();
        }

        /// <summary>
        /// This view model gets its own command processor but no undo stack of its own.
        /// </summary>
        public override Boolean CreateCommandProcessor
        {
            get { return true; }
        }
        public override Boolean CreateOwnUndoStack
        {
            get { return false; }
        }

        /// <summary>
        /// After a value help command, the member with the command's id takes the first member of
        /// the command's selection, and that member also becomes the dialog's chosen dimension
        /// member. After a line-change command, every member whose line drop-down has an entry with
        /// the command's key switches to line mode and selects that entry, not only the member that
        /// started it. Option-change commands are not handled here.
        /// </summary>
        public override void ProcessingFinishedHandler(Object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            CnCommandShowValueHelp command;

            // command identified?
            if ((command = eventArgs.Command as CnCommandShowValueHelp) != null)
            {
                // member find by id
                SingleDimensionMember member = MemberList.FirstOrDefault(x => x.SingleDimensionMemberId.Equals(command.DimensionMemberId));

                if (member != null)
                {
                    CrMemberSelection selection = (CrMemberSelection)command.ContextProvider;

                    member.CharacteristicMember = ((ISingleMember)((java.util.List)selection.Members).get(0)).getSingleMember() as IQvCharacteristicMember;
                    SelectedDimensionCharacteristicMember = member.CharacteristicMember;
                }

                // Value help is fully handled by this point; the selection-changed branch below is
                // skipped.
                return;
            }

            EaCommandSingleDimensionMemberSelectionChanged lEaCommandTdRuleFilterChange;
            if ((lEaCommandTdRuleFilterChange = eventArgs.Command as EaCommandSingleDimensionMemberSelectionChanged) != null)
            {
                // handling of execution with id
                if (lEaCommandTdRuleFilterChange.ExcecutionId.Equals(EXECUTE_LINE_CHANGE_COMMAND))
                {
                    foreach (SingleDimensionMember member in MemberList)
                    {
                        if (member.LineDropDownSource != null)
                        {
                            DropDownEntry dropDownEntry = member.LineDropDownSource.FirstOrDefault(x => x.Key.Equals(lEaCommandTdRuleFilterChange.DropDownEntryKey));

                            if (dropDownEntry != null)
                            {
                                member.LineMode = true;
                                member.SelectedLine = dropDownEntry;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds what a deserialized command lacks, using the member id. Value help gets a fresh
        /// selection, tag and input text from the matching member. An option change gets its
        /// drop-down entry, looked up by key in the member's OptionDropDownSource, and the member's
        /// ChangeSelection callback. Line changes pass through unchanged.
        /// </summary>
        public override void CommandDeserializedHandler(
            CoCommandProcessor commandProcessor,
            CoCommandDeserializedEventArgs iEventArgs)
        {
            CnCommandShowValueHelp command;

            if ((command = iEventArgs.Command as CnCommandShowValueHelp) != null)
            {
                SingleDimensionMember member = MemberList.FirstOrDefault(x => x.SingleDimensionMemberId.Equals(command.DimensionMemberId));

                if (member != null)
                {

                    CrMemberSelection selection = CreateMemberSelection(member);
                    command.ContextProviderTag = member.Characteristic.getName();
                    command.InputText = member.MemberValue;
                    command.ContextProvider = selection;
                }

                return;
            }

            EaCommandSingleDimensionMemberSelectionChanged dimensionMemberSelectionChanged;
            if ((dimensionMemberSelectionChanged = iEventArgs.Command as EaCommandSingleDimensionMemberSelectionChanged) != null)
            {
                // handling of execution with id
                if (dimensionMemberSelectionChanged.ExcecutionId.Equals(EXECUTE_OPTION_CHANGE_COMMAND))
                {
                    // Assumes a member with this id exists; its option list is read without a null
                    // check.
                    SingleDimensionMember member = MemberList.FirstOrDefault(x => x.SingleDimensionMemberId.Equals(dimensionMemberSelectionChanged.SingleDimensionMemberId));

                    DropDownEntry optionDropDownItem = member.OptionDropDownSource.FirstOrDefault(x => x.Key.Equals(dimensionMemberSelectionChanged.DropDownEntryKey));
                    dimensionMemberSelectionChanged.DropDownEntry = optionDropDownItem;
                    dimensionMemberSelectionChanged.ExecutionCallback = member.ChangeSelection;
                }

                return;
            }
        }

        public override void ContextDeserializedHandler(
            CoCommandProcessor iSender,
            CoContextDeserializedEventArgs iEventArgs)
        {
         
        }

        /// <summary>
        /// The first three commands are registered with the processor passed in, while the
        /// selection-changed command is built with ControlCommandProcessor.
        /// </summary>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            commandProcessor.AddCommand(new CnCommandShowValueHelp(commandProcessor));
            commandProcessor.AddCommand(new CommandDeleteFormulaComponentDimension(commandProcessor));
            commandProcessor.AddCommand(new CommandAddFormulaComponentDimension(commandProcessor));
            commandProcessor.AddCommand(new EaCommandSingleDimensionMemberSelectionChanged(ControlCommandProcessor));
        }

        #region serializable commands

        /// <summary>
        /// The view model reference is excluded from serialization; the member to delete is
        /// serialized with the command.
        /// </summary>
        [Serializable]
        private class CommandDeleteFormulaComponentDimension : CoCommandBase
        {
            [NonSerialized]
            private IFormulaComponentViewModel _formulaComponentViewModel;

            private SingleDimensionMember _singleDimensionMember;

            /// <summary>
            /// The name given here is the one ExecuteDeleteCommand passes to GetCommandClone, so
            /// the two strings must stay equal.
            /// </summary>
            protected override void Init()
            {
                String name = CoLanguageOptions.GetLocalizedText("cmd.CommandDeleteFormulaComponentDimension", "CommandDeleteFormulaComponentDimension");
                Init("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.DeleteFormulaComponentDimension", -1, name);
            }

            protected override void Init(String iName, Int32 iIconId, String iText)
            {
                base.Init(iName, iIconId, iText);
                IsContextDependent = false;
            }

            public CommandDeleteFormulaComponentDimension(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            /// <summary>
            /// Deletes functional context dimension member and removes the dimension from available list.  
            /// </summary>
            /// <returns>true if success, no exception is thrown by the business</returns>
            protected override Boolean ExecuteCommand()
            {
                // Returns false, changing nothing, when the view model or the member is missing.
                if (FormulaComponentViewModel != null && SingleDimensionMember != null)
                {
                    // The dimension goes back to the available list as a new entry built from the
                    // member's characteristic.
                    DropDownEntry dropDownEntry = new DropDownEntry(SingleDimensionMember.Characteristic);
                    FormulaComponentViewModel.AvailableDimensions.Add(dropDownEntry);
                    // The list cannot be empty here because an entry was just added, so index 0
                    // exists.
                    FormulaComponentViewModel.SelectedDimension = FormulaComponentViewModel.AvailableDimensions[0];
                    // Removing from MemberList raises CollectionChanged, which rebuilds
                    // RestrictionsMemberList.
                    FormulaComponentViewModel.MemberList.Remove(SingleDimensionMember);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// ViewModel which holds the functional context dimensions between dialog calls.
            /// </summary>
            public IFormulaComponentViewModel FormulaComponentViewModel
            {
                get
                {
                    return _formulaComponentViewModel;
                }
                set
                {
                    _formulaComponentViewModel = value;
                }
            }

            /// <summary>
            /// Single dimension member to delete from view.
            /// </summary>
            public SingleDimensionMember SingleDimensionMember
            {
                get
                {
                    return _singleDimensionMember;
                }
                set
                {
                    _singleDimensionMember = value;
                }
            }
        }

        /// <summary>
        /// Like the delete command, only the drop-down entry is serialized; the view model
        /// reference is not.
        /// </summary>
        [Serializable]
        private class CommandAddFormulaComponentDimension : CoCommandBase
        {
            [NonSerialized]
            private IFormulaComponentViewModel _formulaComponentViewModel;

            private DropDownEntry _dropDownEntry;

            /// <summary>
            /// Must match the name used in ExecuteAddCommand's GetCommandClone call.
            /// </summary>
            protected override void Init()
            {
                String name = CoLanguageOptions.GetLocalizedText("cmd.CommandAddFormulaComponentDimension", "CommandAddFormulaComponentDimension");
                Init("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.AddFormulaComponentDimension", -1, name);
            }

            protected override void Init(String iName, Int32 iIconId, String iText)
            {
                base.Init(iName, iIconId, iText);
                IsContextDependent = false;
            }

            public CommandAddFormulaComponentDimension(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            /// <summary>
            /// Adds dimension row in functional context.
            /// </summary>
            /// <returns>true if success, no exception is thrown by the business</returns>
            protected override Boolean ExecuteCommand()
            {
                // Returns false, changing nothing, when the view model or the entry is missing.
                if (FormulaComponentViewModel != null && DropDownEntry != null)
                {
                    // The new row takes the entry's object as its characteristic and the member
                    // currently chosen in the dialog as its value.
                    SingleDimensionMember singleDimensionMember = new SingleDimensionMember(DropDownEntry.BicsObject as IQvCharacteristic);
                    singleDimensionMember.CharacteristicMember = FormulaComponentViewModel.SelectedDimensionCharacteristicMember;

                    // Adding to MemberList raises CollectionChanged and so rebuilds the
                    // restrictions copy.
                    FormulaComponentViewModel.MemberList.Add(singleDimensionMember);
                    FormulaComponentViewModel.AvailableDimensions.Remove(DropDownEntry);
                    // Clears the chosen member so the next dimension starts without a value.
                    FormulaComponentViewModel.SelectedDimensionCharacteristicMember = null;
                    // Example: with two entries left, adding one leaves one, which is then
                    // selected. Adding the last entry leaves zero, and SelectedDimension keeps
                    // pointing at the removed entry.
                    if(FormulaComponentViewModel.AvailableDimensions.Count > 0)
                    {
                        FormulaComponentViewModel.SelectedDimension = FormulaComponentViewModel.AvailableDimensions[0];
                    }
                    
                    return true;
                }
                return false;
            }


            /// <summary>
            /// ViewModel which holds the functional context dimensions between dialog calls.
            /// </summary>
            public IFormulaComponentViewModel FormulaComponentViewModel
            {
                get
                {
                    return _formulaComponentViewModel;
                }
                set
                {
                    _formulaComponentViewModel = value;
                }
            }

            /// <summary>
            /// Single dimension dropdown entry
            /// </summary>
            public DropDownEntry DropDownEntry
            {
                get
                {
                    return _dropDownEntry;
                }
                set
                {
                    _dropDownEntry = value;
                }
            }
            
        }
        #endregion
        #endregion
        #region IRuleCreatorViewModel Members

        /// <summary>
        /// Null until OKHandler sets true or CancelHandler sets false.
        /// </summary>
        public bool? DialogResult { get; set; }

        /// <summary>
        /// Gets or sets the message displayed
        /// </summary>
        public string MessageText
        {
            // Only this class and derived classes can set the text; Set raises the change
            // notification.
            get
            {
                return _messageText;
            }
            protected set
            {
                Set(ref _messageText, value);
            }
        }

        #endregion
    }
}
