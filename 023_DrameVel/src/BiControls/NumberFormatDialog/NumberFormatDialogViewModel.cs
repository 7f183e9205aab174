/*
 * Supplies the number format dialog's data: localized labels, a scaling factor list and a decimal
 * places list, each headed by a Default entry keyed -1. Both lists are built once in the
 * constructor from the limits in NumberFormatConfiguration. Each entry's key is the exponent or
 * count the user picks, and its value is the text shown. OK and Cancel set DialogResult to true or
 * false, then run the base close command if it allows. The selected items and indexes are plain
 * state for the view to bind, and nothing here applies them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.NumberFormatDialog
{
    public class NumberFormatDialogViewModel : CloseableViewModel, ISupportDialogResult
    {
        private string _scalingFactorText;
        private string _decimalsPlacesText;
        private bool _displayScalingFactorForAllMeasuresCheckBoxIsChecked;
        private string _displayScalingFactorForAllMeasuresCheckBoxText;
        private string _okButtonText;
        private string _cancelButtonText;
        private string _title;
        private KeyValuePair<int, string> _selectedDecimalPlacesItem;
        private KeyValuePair<int, string> _selectedScalingFactorItem;
        /// <summary>
        /// Both index fields start at 0, which is the Default entry. Their properties assign
        /// without Set, so a change made in code raises no PropertyChanged.
        /// </summary>
        private int _selectedScalingFactorItemIndex = 0;
        private int _selectedDecimalPlacesItemIndex = 0;

        public string ScalingFactorText
        {
            get { return _scalingFactorText; }
            set { Set(ref _scalingFactorText, value); }
        }

        /// <summary>
        /// Keys are -1 for Default and otherwise the power of ten. Values are the factor formatted
        /// with group separators.
        /// </summary>
        public ObservableCollection<KeyValuePair<int, string>> ScalingFactorItems { get; set; }
        public KeyValuePair<int, string> SelectedScalingFactorItem
        {
            get { return _selectedScalingFactorItem; }
            set
            {
                Set(ref _selectedScalingFactorItem, value);
            }
        }

        public int SelectedScalingFactorItemIndex
        {
            get
            {
                return _selectedScalingFactorItemIndex;
            }
            set
            {
                _selectedScalingFactorItemIndex = value;
            }
        }


        public string DecimalsPlacesText
        {
            get { return _decimalsPlacesText; }
            set { Set(ref _decimalsPlacesText, value); }
        }

        /// <summary>
        /// Keys are -1 for Default and otherwise the number of decimal places. Values preview zero
        /// in that format.
        /// </summary>
        public ObservableCollection<KeyValuePair<int, string>> DecimalPlacesItems { get; set; }
        public KeyValuePair<int, string> SelectedDecimalPlacesItem
        {
            get { return _selectedDecimalPlacesItem; }
            set
            {
                Set(ref _selectedDecimalPlacesItem, value);
            }
        }

        public int SelectedDecimalPlacesItemIndex
        {
            get
            {
                return _selectedDecimalPlacesItemIndex;
            }
            set
            {
                _selectedDecimalPlacesItemIndex = value;
            }
        }

        public bool DisplayScalingFactorForAllMeasuresCheckBoxIsChecked
        {
            get { return _displayScalingFactorForAllMeasuresCheckBoxIsChecked; }
            set { Set(ref _displayScalingFactorForAllMeasuresCheckBoxIsChecked, value); }
        }

        public string DisplayScalingFactorForAllMeasuresCheckBoxText
        {
            get { return _displayScalingFactorForAllMeasuresCheckBoxText; }
            set { Set(ref _displayScalingFactorForAllMeasuresCheckBoxText, value); }
        }

        public string OkButtonText
        {
            get { return _okButtonText; }
            set { Set(ref _okButtonText, value); }
        }

        public string CancelButtonText
        {
            get { return _cancelButtonText; }
            set { Set(ref _cancelButtonText, value); }
        }

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public bool? DialogResult { get; private set; }

        public NumberFormatDialogViewModel()
        {
            Title = CoLanguageOptions.GetLocalizedText("tit.dlg.NumFormat.title", "Number Format");
            ScalingFactorText = CoLanguageOptions.GetLocalizedText("lbl.dlg.NumFt.ScalingFac", "Scaling Factor:");
            DecimalsPlacesText = CoLanguageOptions.GetLocalizedText("lbl.dlg.NumFt.Decimalpla", "Decimal Places:");
            DisplayScalingFactorForAllMeasuresCheckBoxText = CoLanguageOptions.GetLocalizedText("lbl.dlg.NumFt.DScalingFac", "Display Scaling Factor and Units in the Header for all Measures");

            OkButtonText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

            InitScalingFactors();
            InitDecimalPlaces();
        }

        private void InitDecimalPlaces()
        {
            // The list gets this many entries plus Default. With a limit of 0, only Default is
            // offered.
            int maximumNumberDecimalPlaces = NumberFormatConfiguration.Instance.MaxDecimalPlaces.Value;
            DecimalPlacesItems = new ObservableCollection<KeyValuePair<int, string>>();
            DecimalPlacesItems.Add(new KeyValuePair<int, string>(-1, CoLanguageOptions.GetLocalizedText("cmb.dlg.numFt.default", "Default")));
            var formatString = new StringBuilder("0");
            decimal number = 0;
            // The pattern grows along with i. At i=0 it is "0", at i=1 ".0" is added giving "0.0",
            // and at i=2 it becomes "0.00". The preview therefore always shows exactly i digits
            // after the separator.
            for (int i = 0; i < maximumNumberDecimalPlaces; i++)
            {
                if (i == 1)
                {
                    formatString.Append(".");
                    formatString.Append("0");
                }
                else if (i > 1)
                {
                    formatString.Append("0");
                }

                // The current culture chooses the decimal separator. For example, i=2 previews as
                // 0.00 or 0,00, followed by the localized label, as in "(2 decimal places)".
                var formattedValue = $"{number.ToString(formatString.ToString(), CultureInfo.CurrentCulture)} ({i} {CoLanguageOptions.GetLocalizedText("cmb.dlg.NumFt.decpls.txt", "decimal places")})";
                var decimalPlacesEntry = new KeyValuePair<int, string>(i, formattedValue);
                DecimalPlacesItems.Add(decimalPlacesEntry);
            }
        }

        private void InitScalingFactors()
        {
            ScalingFactorItems = new ObservableCollection<KeyValuePair<int, string>>();
            var defaultItem = new KeyValuePair<int, string>(-1, CoLanguageOptions.GetLocalizedText("cmb.dlg.numFt.default", "Default"));
            ScalingFactorItems.Add(defaultItem);

            // Holds 10^i for the entry being added. It is multiplied only after the entry is
            // added, so i=0 shows 1, i=1 shows 10 and i=2 shows 100.
            long maxScaling = 1;
            int maxSize = NumberFormatConfiguration.Instance.MaxScalingFactor.Value;
            for (int i = 0; i < maxSize; i++)
            {
                // N0 adds the current culture's group separators and no decimals. Under en-US, i=3
                // gives 1,000 and i=6 gives 1,000,000.
                string val = maxScaling.ToString("N0");
                var scalingFactorEntry = new KeyValuePair<int, string>(i, val);
                ScalingFactorItems.Add(scalingFactorEntry);
                maxScaling *= 10;
            }
        }

        public ICommand OkCommand
        {
            // A new RelayCommand is built on each read. Its availability mirrors the base
            // CloseCommand.
            get { return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand); }
        }

        private bool CanExecuteOkCommand()
        {
            return CloseCommand.CanExecute(null);
        }

        private void ExecuteOkCommand()
        {
            // The result is stored before closing, so it is already set while the dialog closes.
            // If closing is refused, it still stays true.
            DialogResult = true;
            if (CloseCommand.CanExecute(null))
                CloseCommand.Execute(null);
        }

        public ICommand CancelCommand
        {
            get { return new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand); }
        }

        private bool CanExecuteCancelCommand()
        {
            return CloseCommand.CanExecute(null);
        }

        private void ExecuteCancelCommand()
        {
            // Cancel sets false explicitly, so the dialog result is never left null after Cancel.
            DialogResult = false;
            if (CloseCommand.CanExecute(null))
                CloseCommand.Execute(null);
        }

        #region Dialog handling code, ignore this

        /// <summary>
        /// These get-only auto properties are never assigned, so they return null, false and false:
        /// no processor name, no command processor and no own undo stack.
        /// </summary>
        public override string CommandProcessorName { get; }
        public override bool CreateCommandProcessor { get; }
        public override bool CreateOwnUndoStack { get; }

        /// <summary>
        /// The handlers the base requires are left empty.
        /// </summary>
        public override void ProcessingFinishedHandler(object sender, dramevel.ip.bi.pioneer.common.commands.CoProcessingFinishedEventArgs eventArgs)
        {
        }
        public override void CommandDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor, dramevel.ip.bi.pioneer.common.commands.CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public override void ContextDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iSender, dramevel.ip.bi.pioneer.common.commands.CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public override void InitializeCommandsHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor)
        {
        }

        #endregion
    }
}
