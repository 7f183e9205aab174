using System;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.FitTable.ViewModels
{
    /// <summary>
    /// Designer-only sample data. Every command-processor member throws, so this class must never
    /// be used at run time.
    /// </summary>
    public class PaFitTableDialogViewModelDesignTime : CloseableViewModel
    {
        /// <summary>
        /// Matches the command name in PaCommandSetFitTableState but is unused here.
        /// </summary>
        private const string cPaCommandSetTableDialogState = "PaSetTableDialogState";

        /// <summary>
        /// Constructs the PaFitTableDialogViewModelDesignTime
        /// </summary>
        public PaFitTableDialogViewModelDesignTime()
        {
            // Sample bounds for the row spinner. 44 is a design-time value only.
            MinLines = 0;
            MaxLines = 44;
            LabelMaxRows = CoLanguageOptions.GetLocalizedText("lbl.splitTable.MaxRows", "Maximum number of data rows");
            DialogTitle = CoLanguageOptions.GetLocalizedText("tit.splitTable.title", "Fit Table");
            RadioButtonSplitText = CoLanguageOptions.GetLocalizedText("rbt.splitTable.splitUser", "Split table across multiple slides");
            RadioButtonCutText = CoLanguageOptions.GetLocalizedText("rbt.splitTable.cutUser", "Abbreviate table on this slide");
            CheckBoxDeleteSlidesText = CoLanguageOptions.GetLocalizedText("chk.splitTable.deleteSlides", "Delete slides with deleted tables");
            OkButtonText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            // Fixed sample text. At run time this text would change with the user's selection.
            TextBoxDynInfo = "This will add 20 slides and 20 tables, each having 12 data rows";
        }

        /// <summary>
        /// The title of the dialog box for views
        /// </summary>
        public string DialogTitle { get; private set; }

        /// <summary>
        /// The label for the numeric list box for max permissible lines  of data in a table
        /// </summary>
        public string LabelMaxRows { get; private set; }

        /// <summary>
        /// The minimun value of count lines of data in a table
        /// </summary>
        public int MinLines { get; set; }

        /// <summary>
        /// The maximun value of count lines of data in a table
        /// </summary>
        public int MaxLines { get; set; }

        /// <summary>
        /// Dynamic text displayed in the dialog box depending on changes in user selection
        /// </summary>
        public string TextBoxDynInfo { get; private set; }

        /// <summary>
        /// The text on the radio button where user selects that data needs to split in multiple tables
        /// </summary>
        public string RadioButtonSplitText { get; private set; }

        /// <summary>
        /// A Boolean value stating if the radio button where user selects that data needs to split in multiple tables is checked
        /// </summary>
        public bool RadioButtonSplitChecked { get; private set; }

        /// <summary>
        /// The text on the radio button where user selects that data will be cut to fit in a single table
        /// </summary>
        public string RadioButtonCutText { get; private set; }

        /// <summary>
        /// A Boolean value stating if the radio button where user selects that data will be cut to fit in a single table , is checked
        /// </summary>
        public bool RadioButtonCutChecked { get; private set; }

        /// <summary>
        /// Denotes if the Ok button on the dialog box is enable
        /// </summary>
        public bool OkButtonEnabled { get; private set; }

        /// <summary>
        /// Denotes if the Cancel button on the dialog box is enable
        /// </summary>
        public bool CancelButtonEnabled { get; private set; }

        /// <summary>
        /// Denotes if the service of deleting extra slides on splitting a table is enable
        /// </summary>
        public bool SplitCheckboxEnabled { get; private set; }

        /// <summary>
        /// The text viewed on the checkbox on the dialog box
        /// </summary>
        public string CheckBoxDeleteSlidesText { get; private set; }

        /// <summary>
        /// Denotes if the checkbox for deleting extra slides on splitting a table is enable
        /// </summary>
        public bool CheckBoxDeleteSlidesEnabled { get; private set; }

        /// <summary>
        /// Denotes if the checkbox for deleting extra slides on splitting a table is checked meaning the service of deleting extra slides is active
        /// </summary>
        public bool CheckBoxDeleteSlidesChecked { get; private set; }

        /// <summary>
        /// The number of lines to which the table is to be cut or spliited
        /// </summary>
        public int LinesOfData { get; set; }

        /// <summary>
        /// The input if the service of deleting extra slides is active or not
        /// </summary>
        public bool DeleteSlides { get; set; }

        /// <summary>
        /// Command property
        /// </summary>
        public ICommand OkCommand { get; set; }

        /// <summary>
        /// Command property
        /// </summary>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// The text viewed on the Ok button
        /// </summary>
        public string OkButtonText { get; private set; }

        /// <summary>
        /// The text viewed on the Cancel button
        /// </summary>
        public string CancelButtonText { get; private set; }

        /// <summary>
        /// The command processor name needed to be overridden
        /// </summary>
        public override string CommandProcessorName
        {
            get
            {
                // Throws on access, so any base-class code that reads this member fails outside
                // the designer.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Flag denetimg if the command processor should be created or not
        /// </summary>
        public override bool CreateCommandProcessor
        {
            get
            {
               throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Flag denoting if the commandprocessor has an own undo stack
        /// </summary>
        public override bool CreateOwnUndoStack
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Handler to be overridden to hendler the command excution finished handling
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="eventArgs">eventarguments</param>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Throws on every call, so this view model must not be attached to a command
            // processor.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Handler to be overridden to hendler the command deserialization handling
        /// </summary>
        /// <param name="commandProcessor">the command processor</param>
        /// <param name="iEventArgs">event arguments</param>
        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Handler to be overridden to hendler the contect deserialization handling
        /// </summary>
        /// <param name="iSender">sender of the event</param>
        /// <param name="iEventArgs">event arguments</param>
        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Handler to be overridden to hendler the command initialziation handling
        /// </summary>
        /// <param name="commandProcessor">the command processor</param>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            throw new NotSupportedException();
        }
    }
}
