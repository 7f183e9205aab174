namespace dramevel.ip.bi.pioneer.powerpoint.controls.FitTable.ViewModels
{
    using System;
    using excel.Configuration;
    using excel.utils.Tracing;
    using excel.utils.Tracing.Interfaces;
    using common.commands;
    using pioneer.controls.commands;
    using pioneer.controls.ViewModels;
    using common.messagehandling;
    using common.utils;
    using core.main;
    using GalaSoft.MvvmLight.CommandWpf;
    using main;
    using System.Windows.Input;
    using utils;

    /// <summary>
    /// ViewModel (MVVM) class of PaFitTableDialogControl.
    /// </summary>
    public class PaFitTableDialogViewModel : CloseableViewModel, ITraceableViewModel, ITraceableDialogServiceUser, ICnCommandEnabledDialog
    {
        /// <summary>
        ///  C O M M A N D   C o n s t a n t s 
        /// </summary>
        private const string cPaCommandSetTableDialogState = "PaSetTableDialogState";

        // F i e l d s

        /// <summary>
        /// Reference to the service handling the traceable dialog ops.
        /// </summary>
        private CnTraceableDialogService mTraceableDialogService = null;
        private PaConstants.PaInsertTableType mInsertTableType;
        private int mLinesOfData;
        private int mDefaultLines;
        private readonly bool mCancelButtonDisabled;
        private bool mDeleteSlides;

        private bool mOKButtonEnabled;
        private bool mCheckBoxDeleteSlidesEnabled;
        private bool mRadioButtonSplitChecked;
        private bool mRadioButtonCutChecked;
        
        [NonSerialized]
        private PaConstants.TableItemInfo mTableItemInfo;
        private string mTextBoxDynInfo;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PaFitTableDialogViewModel"/> class.
        /// </summary>
        /// <param name="iTableItemInfo"></param>
        /// <param name="iMaxLines"></param>
        /// <param name="iCancelButtonDisabled"></param>
        public PaFitTableDialogViewModel(PaConstants.TableItemInfo iTableItemInfo, int iMaxLines, bool iCancelButtonDisabled)
        {
            // The traceable dialog service is created before any property is set, so that the
            // command infrastructure exists before Init raises change notifications.
            SetTraceableDialogService(new CnTraceableDialogService(this));
            // The table info is stored before Init runs, because Init and CreateDynamicText read
            // its slide indices, row counts and split flag.
            mTableItemInfo = iTableItemInfo;

            MinLines = 1;
            // MaxLines has to be set before Init, which clamps the configured default row count
            // against it.
            MaxLines = iMaxLines;

            mCancelButtonDisabled = iCancelButtonDisabled;

            // Init checks the table info and picks a radio button, and picking one enables the
            // delete-slides checkbox; the overrides below therefore come after Init so that they
            // win.
            Init();
            if (mCancelButtonDisabled)
            {
                // When cancel is disabled, the delete-slides option is also locked. A later radio
                // button change still sets it back to the split flag.
                CancelButtonEnabled = false;
                CheckBoxDeleteSlidesEnabled = false;

            }
        }
        #endregion



        #region Properties

        /// <summary>
        /// Gets the DialogTitle
        /// </summary>
        public string DialogTitle { get; private set; }  
        
        /// <summary>
        /// Gets the LabelMaxRows
        /// </summary>
        public string LabelMaxRows { get; private set; }

        /// <summary>
        /// Gets/sets MinLines
        /// </summary>
        public int MinLines { get; set; }

        /// <summary>
        /// Gets/sets MaxLines
        /// </summary>
        public int MaxLines { get; set; }

        /// <summary>
        /// The explanatory sentence shown under the options. CreateDynamicText rebuilds it whenever
        /// the row count or the split/cut choice changes.
        /// </summary>
        public string TextBoxDynInfo
        {
            get
            {
                return mTextBoxDynInfo;
            }

            private set
            {
                Set(ref mTextBoxDynInfo, value, nameof(TextBoxDynInfo));
            }
        }

        /// <summary>
        /// Gets the RadioButtonSplitText
        /// </summary>
        public string RadioButtonSplitText { get; private set; }
        /// <summary>
        /// Gets/sets the RadioButtonSplitChecked
        /// </summary>
        public bool RadioButtonSplitChecked
        {
            get { return mRadioButtonSplitChecked; }
            set
            {
                // The side effects run only on a real change, because Set returns false when the
                // value is equal. Checking one radio button also raises the setter of the other,
                // so the text can be rebuilt twice.
                if (Set(ref mRadioButtonSplitChecked, value, nameof(RadioButtonSplitChecked)))
                {
                    // Deleting slides only makes sense for a table that is already split, whatever
                    // option is now chosen.
                    CheckBoxDeleteSlidesEnabled = mTableItemInfo.isSplitted;
                    CreateDynamicText();
                }
            }
        }

        /// <summary>
        /// Gets the RadioButtonCutText
        /// </summary>
        public string RadioButtonCutText { get; private set; }
        /// <summary>
        /// Gets/sets the RadioButtonCutChecked
        /// </summary>
        public bool RadioButtonCutChecked
        {
            get { return mRadioButtonCutChecked; }
            set
            {
                if (Set(ref mRadioButtonCutChecked, value, nameof(RadioButtonCutChecked)))
                {
                    // This has the same rule as the split radio button, so switching between the
                    // two options never changes whether the checkbox is enabled.
                    CheckBoxDeleteSlidesEnabled = mTableItemInfo.isSplitted;
                    CreateDynamicText();
                }
            }
        }

        /// <summary>
        /// Gets/sets whether the OK button is enabled
        /// </summary>
        public bool OkButtonEnabled
        {
            get
            {
                return mOKButtonEnabled;
            }

            set
            {
                Set(ref mOKButtonEnabled, value, nameof(OkButtonEnabled));
            }
        }


        /// <summary>
        /// Each read loads the grid configuration again. When the row count is over the limit, each
        /// read also posts and shows a warning, so every binding evaluation shows the message
        /// again.
        /// </summary>
        public bool SplitCheckboxEnabled
        {
            get
            {
                int maxNoRows = new PaGridConfiguration().MaxTableRowsForTableSplit.Value;
                // Tables with more rows than the configured split limit cannot be split. The check
                // is strictly greater-than, so a table exactly at the limit can still be split.
                if (mTableItemInfo.rowsCount > maxNoRows)
                {
                    var message = CoLanguageOptions.GetLocalizedText("msg.ppt.TooManyRowsForSplit",
                        "Split functionality was deactivated because the number of tables and slides would very likely generate an out of memory exception.");

                    var msg = new CoMessengerConfig(CoeMessageType.Warning, message);
                    PaSession.Instance.Messenger.Add(msg);
                    PaSession.Instance.MessageUi.Show();
                    // The messages are cleared right after they are shown, so the warning is not
                    // added again to later message lists.
                    PaSession.Instance.MessageUi.ClearMessages();

                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Gets whether the cancel button is enabled
        /// </summary>
        public bool CancelButtonEnabled { get; private set; }  
        
        /// <summary>
        /// Gets the CheckBoxDeleteSlidesText
        /// </summary>
        public string CheckBoxDeleteSlidesText { get; private set; }
        /// <summary>
        /// Gets the CheckBoxDeleteSlidesEnabled
        /// </summary>
        public bool CheckBoxDeleteSlidesEnabled
        {
            get
            {
                return mCheckBoxDeleteSlidesEnabled;
            }

            set
            {
                Set(ref mCheckBoxDeleteSlidesEnabled, value, nameof(CheckBoxDeleteSlidesEnabled));
            }
        }
        
        /// <summary>
        /// Gets the InsertTableType
        /// </summary>
        public PaConstants.PaInsertTableType InsertTableType 
        { 
            get
            {
                return mInsertTableType; 
            }
        } 

        /// <summary>
        /// Gets/sets LinesOfData
        /// </summary>
        public int LinesOfData
        {
            get
            {
                return mLinesOfData;
            }

            set
            {
                // Only a real change rebuilds the text, because Set returns false when the value
                // is equal.
                if (!Set(ref mLinesOfData, value, nameof(LinesOfData)))
                    return;
                CreateDynamicText();
            }
        }

        /// <summary>
        /// Gets/sets DeleteSlides
        /// </summary>
        public bool DeleteSlides
        {
            get
            {
                return mDeleteSlides;
            }

            set
            {
                Set(ref mDeleteSlides, value, nameof(DeleteSlides));
            }
        }

        #endregion Properties
        #region Commands


        /// <summary>
        /// Gets the OkCommand.
        /// </summary>
        public ICommand OkCommand
        {
            get { return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand); }
        }

        /// <summary>
        /// Gets the CancelCommand.
        /// </summary>
        public ICommand CancelCommandCommand
        {
            get { return new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand); }
        }
        #endregion Commands

        #region Texts

        /// <summary>
        /// Gets the OK button text
        /// </summary>
        public string OkButtonText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            }
        }

        /// <summary>
        /// Gets the text to display on the button which triggers the dialog to cancelled.
        /// </summary>
        public string CancelButtonText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            }
        }

        /// <summary>
        /// Initializes the member variables and basic properties of the ViewModel.
        /// </summary>
        private void Init()
        {
            // Forcing the value to 0 first means that the next assignment counts as a change
            // whatever the field held before.
            LinesOfData = 0;
            // The configured default is clamped into the range 1..MaxLines. For example, a
            // configured 50 with MaxLines 20 gives 20, and a configured 0 gives 1. The 1 check
            // comes last, so it also wins when MaxLines is below 1.
            mDefaultLines = LinesOfData = new PaGridConfiguration().LinesOfData.Value;
            if (LinesOfData > MaxLines)
                mDefaultLines = LinesOfData = MaxLines;
            if (LinesOfData < 1)
                mDefaultLines = LinesOfData = 1;

            // An empty slide index list means the table is not yet on any slide. The text is
            // cleared here and built later, when a radio button is set.
            if (mTableItemInfo.slideIndices.Length < 1)
            {
                TextBoxDynInfo = string.Empty;
            }
            else
            {
                CreateDynamicText();
            }

            LabelMaxRows = CoLanguageOptions.GetLocalizedText("lbl.splitTable.MaxRows", "Maximum number of data rows");
            DialogTitle = CoLanguageOptions.GetLocalizedText("tit.splitTable.title", "Fit Table");
            RadioButtonSplitText = CoLanguageOptions.GetLocalizedText("rbt.splitTable.splitUser", "Split table across multiple slides");
            RadioButtonCutText = CoLanguageOptions.GetLocalizedText("rbt.splitTable.cutUser", "Abbreviate table on this slide");
            CheckBoxDeleteSlidesText = CoLanguageOptions.GetLocalizedText("chk.splitTable.deleteSlides", "Delete slides with deleted tables");
            // The clamped default is assigned again after the texts are loaded. It normally equals
            // the current value, so this usually changes nothing.
            LinesOfData = mDefaultLines;
            // The dialog opens with the option that matches the table's current state. Setting the
            // radio button rebuilds the dynamic text.
            if (mTableItemInfo.isSplitted)
                RadioButtonSplitChecked = true;
            else
                RadioButtonCutChecked = true;

        }

        /// <summary>
        /// Creates the dynamic text in the textBox based on current usersettings.
        /// </summary>
        private void CreateDynamicText()
        {
            string keyStr = "";
            string tempStr = "";
            object o1 = null;
            object o2 = null;
            object o3 = null;
            object o4 = null;
            // The split/cut type is read from the radio buttons first, because every branch below
            // depends on it.
            GetUserSelection();
            // OK is enabled again on every rebuild. Only the "split after trim" branch with no
            // extra slides turns it off.
            OkButtonEnabled = true;

            // Without slide indices the text describes a first insert. With slide indices it
            // describes the change from the table's current layout.
            if (mTableItemInfo.slideIndices.Length < 1)
            {
                switch (mInsertTableType)
                {
                    case PaConstants.PaInsertTableType.splitData:
                        keyStr = "lbl.splitTable.InitSplit";
                        tempStr = "This will add {0} slides and {1} tables, each having {2} data rows";

                        // Slides needed means the data rows (total minus fixed rows) divided by
                        // the rows per table, rounded up. For example, 105 rows with 5 fixed and
                        // 30 per table gives ceil(100/30) = 4 slides. The current slide is one of
                        // them, so 3 slides are added.
                        int noOfSlides = (int) Math.Ceiling((double) (mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) /
                                                            LinesOfData);

                        o1 = noOfSlides - 1;
                        o2 = noOfSlides;
                        o3 = LinesOfData;

                        break;
                    case PaConstants.PaInsertTableType.cutData:
                        keyStr = "lbl.splitTable.InitCut";
                        tempStr = "This will add a table with {0} visible data rows on the current slide";
                        o1 = LinesOfData;
                        break;
                    default:
                        TextBoxDynInfo = "";
                        return;
                }
            }
            else
            {
                switch (mInsertTableType)
                {
                    case PaConstants.PaInsertTableType.cutData:
                        // This is a table that was trimmed before and is trimmed again. Only the
                        // difference in visible rows is reported.
                        if (!mTableItemInfo.isSplitted)
                        {
                            // When the row count is unchanged, nothing changes, so the text is
                            // empty.
                            if (LinesOfData == mTableItemInfo.linesOfData)
                            {
                                TextBoxDynInfo = "";
                                return;
                            }
                            if (LinesOfData > mTableItemInfo.linesOfData)
                            {
                                keyStr = "lbl.splitTable.TrimmedBigger";
                                tempStr = "This adds {0} visible data rows to the table";
                                o1 = LinesOfData - mTableItemInfo.linesOfData;
                            }
                            if (LinesOfData < mTableItemInfo.linesOfData)
                            {
                                keyStr = "lbl.splitTable.TrimmedSmaller";
                                tempStr = "This removes {0} visible data rows from the table";
                                o1 = mTableItemInfo.linesOfData - LinesOfData;
                            }
                        }
                        else
                        {
                            keyStr = "lbl.splitTable.TrimAfterSplit";
                            tempStr = "This deletes the tables on slides: {0}";
                            // Cutting a split table keeps only the first part, so every index
                            // after the first is listed as deleted.
                            o1 = CreateDeletedTableIndices(1);
                        }
                        break;
                    case PaConstants.PaInsertTableType.splitData:
                        if (mTableItemInfo.isSplitted)
                        {
                            if (LinesOfData == mTableItemInfo.linesOfData)
                            {
                                TextBoxDynInfo = "";
                                return;
                            }
                            if (LinesOfData > mTableItemInfo.linesOfData)
                            {
                                keyStr = "lbl.splitTable.SplitBigger";
                                tempStr = "This will add {0} data rows to remaining tables, but delete the tables on the following slides: {1}";
                                o1 = LinesOfData - mTableItemInfo.linesOfData;

                                // With more rows per table, fewer slides are needed. The parts
                                // from this count onward are deleted. For example, 100 data rows
                                // at 50 per table keep parts 0 and 1.
                                int numberOfSlides = (int)Math.Ceiling((double)(mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) / LinesOfData);
                                o2 = CreateDeletedTableIndices(numberOfSlides);
                            }
                            if (LinesOfData < mTableItemInfo.linesOfData)
                            {
                                keyStr = "lbl.splitTable.SplitSmaller";
                                tempStr = "This will insert an additional {0} slides into the document, but each table will have {1} fewer data rows";
                                // The extra slides are the new slide count minus the slides
                                // already used. For example, 100 data rows at 20 per table is 5
                                // slides; with 3 in use, 2 are added.
                                o1 = (int) Math.Ceiling((double) (mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) / LinesOfData - mTableItemInfo.slideIndices.Length);
                                o2 = mTableItemInfo.linesOfData - LinesOfData;
                            }
                        }
                        else
                        {
                            keyStr = "lbl.splitTable.SplitAfterTrim";
                            tempStr = "This will insert an additional {0} slides into the document";
                            // A trimmed table takes up one slide, so the added slides are the
                            // needed count minus 1.
                            o1 = (int)Math.Ceiling((double)(mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) / LinesOfData - 1);
                            // When the rows already fit on one slide, splitting would add nothing,
                            // so OK is disabled.
                            if ((int)o1 == 0)
                                OkButtonEnabled = false;
                        }
                        break;
                }
            }

            // The number of format arguments passed depends on which of them are set. The checks
            // assume they are filled in order, o1 before o2, and so on.
            if (o1 == null && o2 == null && o3 == null && o4 == null)
            {
                TextBoxDynInfo = CoLanguageOptions.GetLocalizedText(keyStr, tempStr);
            }
            else if (o2 == null)
            {
                TextBoxDynInfo = CoLanguageOptions.GetLocalizedText(keyStr, tempStr, o1);
            }
            else if (o3 == null)
            {
                TextBoxDynInfo = CoLanguageOptions.GetLocalizedText(keyStr, tempStr, o1, o2);
            }
            else if (o4 == null)
            {
                TextBoxDynInfo = CoLanguageOptions.GetLocalizedText(keyStr, tempStr, o1, o2, o3);
            }
            else
            {
                TextBoxDynInfo = CoLanguageOptions.GetLocalizedText(keyStr, tempStr, o1, o2, o3, o4);
            }
        }

        /// <summary>
        /// Gets the UserSelection from the dialog(pe Split or cut)
        /// </summary>
        private void GetUserSelection()
        {
            if (RadioButtonCutChecked)
            {
                mInsertTableType = PaConstants.PaInsertTableType.cutData;
            }
            else
            {
                mInsertTableType = PaConstants.PaInsertTableType.splitData;
            }
        }

        /// <summary>
        /// Creates a string with the slide indices which should be deleted
        /// </summary>
        /// <param name="iStartIndex">Start index for slide indices array</param>
        /// <returns>sting how much and which slides will be affected</returns>
        private string CreateDeletedTableIndices(int iStartIndex)
        {
            string tempstring = "";

            // Indices equal to -1 are skipped. The separator is decided by array position, so a -1
            // at the end can leave a trailing ", ".
            for (int i = iStartIndex; i < mTableItemInfo.slideIndices.Length; i++)
            {
                if (mTableItemInfo.slideIndices[i] != -1)
                {
                    tempstring += mTableItemInfo.slideIndices[i];
                    if (i != mTableItemInfo.slideIndices.Length - 1)
                        tempstring += ", ";
                }

            }
            return tempstring;
        }

        #region ViewModel dialog result logic

        /// <summary>
        /// Method handler for the ok dialog button.
        /// </summary>
        public void OKHandler()
        {
            if (CanExecuteCloseCommand())
            {
                DialogResult = true;
                ExecuteCloseCommand();
            }
        }

        /// <summary>
        /// Method handler for the cancel dialog button.
        /// </summary>
        public void CancelHandler()
        {
            if (CanExecuteCloseCommand())
            {
                DialogResult = false;
                ExecuteCloseCommand();
            }
        }

        #endregion Close Handling

        #endregion Texts

        // C O M M A N D   I N F R A S T R U C T U R E


        #region ICnCommandEnabledControl Interface Implementation

        /// <summary>
        /// The name of the command processor that can act as source or sink for commands for this instance.
        /// If the name is <c>""</c> then the default Ribbon command processor is addressed else the
        /// named command processor.
        /// </summary>
        /// <remarks>Implements the <see cref="ICnCommandEnabledControl"/> interface.</remarks>
        public override string CommandProcessorName
        {
            get
            {
                return "PaFitTableDialogControl";
            }
        }
        public void ActivateForNextStepExecution()
        {
            mTraceableDialogService.DoActivate();
        }

        /// <summary>
        /// Specifies if this class should create its own commandprocessor
        /// </summary>
        /// <remarks>Implements the <see cref="ICnCommandEnabledControl"/> interface.</remarks>
        public override bool CreateCommandProcessor
        {
            get { return true; }
        }

        /// <summary>
        /// Specifies if the <see cref="CoCommandProcessor"/> managing the <see cref="CoCommandBase"/>
        /// for this instance should create its managed command specific undostack.
        /// </summary>
        /// <remarks>Overrides the <see cref="CommandEnabledViewModel"/> implementation.</remarks>
        public override bool CreateOwnUndoStack
        {
            get { return true; }
        }

        /// <summary>
        /// Handles the command processing finished event of the instance managing the command.
        /// </summary>
        /// <param name="sender">The <see cref="CoCommandProcessor"/> issuing the event.</param>
        /// <param name="eventArgs">Provides additional information about the processing.</param>
        /// <remarks>Implements the <see cref="ICnCommandEnabledControl"/> interface.</remarks>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {

        }

        /// <summary>
        /// Handles the command deserialized event of the processor managing the command.
        /// </summary>
        /// <remarks>Overrides the <see cref="CommandEnabledViewModel"/> implementation.</remarks>
        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            PaCommandSetFitTableState setDialogState = iEventArgs.Command as PaCommandSetFitTableState;
            if (setDialogState != null)
            {
                // The state restored from a replayed command goes straight into the fields. The
                // radio buttons are not updated to match.
                LinesOfData = setDialogState.MaxRows;
                mInsertTableType = setDialogState.InsertTableType;
                DeleteSlides = setDialogState.DeleteSlides;
            }
        }

        /// <summary>
        /// Handles the context deserialized event of the processor managing the command.
        /// </summary>
        /// <remarks>Overrides the <see cref="CommandEnabledViewModel"/> implementation.</remarks>
        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            // Not necessary here.
        }

        /// <summary>
        /// Handles the initialize commands event of the processor to initialize commands.
        /// </summary>
        /// <remarks>Overrides the <see cref="CommandEnabledViewModel"/> implementation.</remarks>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            PaCommandSetFitTableState setDialogState = new PaCommandSetFitTableState(commandProcessor);
            // The command is registered only once, so the processor never holds duplicate names.
            if (commandProcessor.GetCommand(setDialogState.Name) == null)
            {
                commandProcessor.AddCommand(setDialogState);
            }
        }
        #endregion ICnCommandEnabledControl Interface Implementation

        #region ITraceableViewModel Interface Implementation

        /// <summary>
        /// Sets the traceable dialog service to take care of all dialog operations.
        /// </summary>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            mTraceableDialogService = service;
            CoCommandContext commandContext = null;
            // In the designer there is no session, so the service is started with a null context.
            if (!IsInDesignMode)
            {
                commandContext = PaSession.Instance.CommandManager.MainCommandProcessor.CommandContext;
            }

            mTraceableDialogService.InitializeCommandInfrastructure(true, commandContext);
        }

        /// <summary>
        /// Method to dispose the traceable dialog service.
        /// </summary>
        public void Dispose()
        {
            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;
        }

        #endregion ITraceableDialog Interface Implementation



        #region ISupportDialogResult

        /// <inheritdoc />
        public bool? DialogResult { get; private set; }

        #endregion ISupportDialogResult


        #region Execution Logic

        /// <summary>
        /// Executes the cancel method handler.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            mTraceableDialogService.CallCancelHandler();
        }

        /// <summary>
        /// Executes the ok method handler.
        /// </summary>
        private void ExecuteOkCommand()
        {
            if (CanExecuteCloseCommand())
            {
                // The type is read from the radio buttons again here, so the recorded command
                // matches what the user sees, even after the state was restored.
                GetUserSelection();
                if (ControlCommandProcessor != null)
                {
                    // A clone is executed, so the registered template command stays unchanged and
                    // each execution gets its own entry for replay and undo.
                    PaCommandSetFitTableState setDialogRefreshNextStepState = ControlCommandProcessor.GetCommandClone(cPaCommandSetTableDialogState) as PaCommandSetFitTableState;
                    if (setDialogRefreshNextStepState != null)
                    {
                        setDialogRefreshNextStepState.InsertTableType = mInsertTableType;
                        setDialogRefreshNextStepState.MaxRows = LinesOfData;
                        setDialogRefreshNextStepState.DeleteSlides = mDeleteSlides;
                        ControlCommandProcessor.DoExecuteCommand(setDialogRefreshNextStepState);
                    }
                }
            }
            // The OK handler is called even when the close check fails and no command was
            // recorded.
            mTraceableDialogService.CallOkHandler();
        }

        /// <summary>
        /// Determines whether the ok method handler can be executed.
        /// </summary>
        /// <returns><c>true</c> if the ok method can be executed; otherwise, <c>false</c>.</returns>
        private bool CanExecuteOkCommand()
        {
            // The OK button's own flag is checked first, so the "no extra slides" state blocks OK
            // before the base close check runs.
            if (!mOKButtonEnabled)
                return false;
            return CanExecuteCloseCommand();
        }

        /// <summary>
        /// Determines whether the cancel method handler can be executed.
        /// </summary>
        /// <returns><c>true</c> if the cancel method can be executed; otherwise, <c>false</c>.</returns>
        private bool CanExecuteCancelCommand()
        {
            return !mCancelButtonDisabled;
        }

        #endregion Execution Logic
    }
}
