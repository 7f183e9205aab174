/*
 * Supports a save-style-set dialog. The view model lists the user's style sets and proposes a name
 * that avoids a clash with an SAP style set. On OK it refuses names used by SAP style sets and
 * asks before replacing an existing user style set, then sets DialogResult to true and closes. The
 * converter formats a style set's name for display and marks the one passed as the default.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.excel.formatting;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

namespace BiExcelBase.formatting.Dialogs
{
    public class SaveStyleSetDialogViewModel : CloseableViewModel, ISupportDialogResult
    {
        /// <summary>
        /// Supplies the user and SAP style set lookups used for the initial name proposal and for
        /// the OK checks.
        /// </summary>
        private EaStylesManager _stylesManager;
        private string _styleSetName;
        private bool _setAsDefault;
        private ObservableCollection<EaStyleSet> _availableStyleSets;
        public string Title
        {
            get { return CoLanguageOptions.GetLocalizedText("tit.xl.style.savestlset", "Save Style Set"); }
        }

        public string StyleSetText
        {
            get { return CoLanguageOptions.GetLocalizedText("lbl.xl.dlg.SaveStyl.name", "Style Set Name"); }
        }

        public string StyleSetName
        {
            get { return _styleSetName; }
            set { Set(ref _styleSetName, value); }
        }

        public ObservableCollection<EaStyleSet> AvailableStyleSets
        {
            get { return _availableStyleSets; }
            set { Set(ref _availableStyleSets, value);}
        }

        public string SetAsDefaultText
        {
            get { return CoLanguageOptions.GetLocalizedText("chk.xl.dlg.AplyStyl.Setd", "Set as Default"); }
        }

        public bool SetAsDefault
        {
            get { return _setAsDefault; }
            set { Set(ref _setAsDefault, value);}
        }

        public string OkButtonText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Ok", "OK"); }
        }

        public string CancelButtonText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel"); }
        }

        public bool? DialogResult
            { get; private set; }

        /// <summary>
        /// AvailableStyleSets is filled from the user style sets before the proposed name is
        /// chosen.
        /// </summary>
        public SaveStyleSetDialogViewModel(EaStylesManager iStylesManager, string iStyleSetName)
        {
            _stylesManager = iStylesManager;
            AvailableStyleSets = new ObservableCollection<EaStyleSet>();
            foreach (var oSet in _stylesManager.GetUserStyleSets())
            {
                AvailableStyleSets.Add(oSet);
            }
            SetStyleName(iStyleSetName);
        }

        /// <summary>
        /// Proposes a name. A null or empty input leaves StyleSetName unset, and a name not used by
        /// an SAP style set is taken as is. Otherwise numeric suffixes from 1 upward are tried
        /// until one is not a user style set.
        /// </summary>
        private void SetStyleName(string iStyleSetName)
        {
            if (string.IsNullOrEmpty(iStyleSetName))
                return;

            if (_stylesManager.GetSapStyleSet(iStyleSetName) == null)
            {
                StyleSetName = iStyleSetName;
                return;
            }

            int increment = 1;
            while (increment < 100)
            {
                // For example, if "Blue" is an SAP style set and the user already has "Blue1", the
                // loop tries "Blue1" and then takes "Blue2".
                var incrVariation = iStyleSetName + increment;
                if (_stylesManager.GetUserStyleSet(incrVariation) == null)
                {
                    StyleSetName = incrVariation;
                    break;
                }
                increment++;
            }

            if (increment > 100)
            {
                StyleSetName = iStyleSetName + 1;
            }
        }

        public ICommand OkCommand
        {
             // A new RelayCommand is returned on each read; OK and Cancel are both enabled exactly
             // when the base CloseCommand can execute.
             get { return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand); }
        }

        private bool CanExecuteOkCommand()
        {
            return CloseCommand.CanExecute(null);
        }

        private void ExecuteOkCommand()
        {
            // A name used by an SAP style set is refused outright: an error box is shown and the
            // dialog stays open with DialogResult unchanged.
            if (_stylesManager.GetSapStyleSet(StyleSetName) != null)
            {
                string message = CoLanguageOptions.GetLocalizedText("msg.xl.stys.apl.usesapna", "Style name '{0}' is already used by SAP Style Sets", StyleSetName);
                var caption = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.err", "Error");                
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // A clash with a user style set is allowed only after the user confirms the
            // replacement; choosing Cancel in the message box keeps the dialog open.
            if (_stylesManager.GetUserStyleSet(StyleSetName) != null)
            {
                string message = CoLanguageOptions.GetLocalizedText("msg.xl.sty.alreadyExists",
                    "{0} style set already exists. Do you want to replace it?", StyleSetName);
                string caption = CoLanguageOptions.GetLocalizedText("tit.xl.sty.saveconfirm", "Confirm Save");
                if (System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OKCancel) !=
                    System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // DialogResult is set before closing so that it already holds true when the close
            // runs.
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
            // False marks cancellation; it is set before the close check, so it stays false even
            // if the close is refused.
            DialogResult = false;
            if (CloseCommand.CanExecute(null))
                CloseCommand.Execute(null);
        }

        public override string CommandProcessorName { get; }
        public override bool CreateCommandProcessor { get; }
        public override bool CreateOwnUndoStack { get; }
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            throw new NotImplementedException();
        }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            throw new NotImplementedException();
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            throw new NotImplementedException();
        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            throw new NotImplementedException();
        }
    }


    [ValueConversion(typeof(bool), typeof(string))]
    public class StyleSetNameToDisplayStringConverter : IMultiValueConverter
    {
        /// <summary>
        /// Expects exactly two bound values: the style set to show and the default style set. Any
        /// other count, or a first value that is not an EaStyleSet, yields null.
        /// </summary>
        public object Convert(object[] iValues, Type iTargetTypes, object iParameter, System.Globalization.CultureInfo iCulture)
        {
            if (iValues.Length != 2)
                return null;

            if (!(iValues[0] is EaStyleSet))
                return null;

            var styleSet = iValues[0] as EaStyleSet;
            // object.Equals copes with a null second value. When both match, the name is formatted
            // into the localized default label, so with the built-in text "Corporate" becomes
            // "Corporate (Default)".
            if (Equals(styleSet, iValues[1]))
            {
                return CoLanguageOptions.GetLocalizedText("chk.xl.dlg.AplyStyl.name", "{0} (Default)", styleSet.Name);
            }
            return styleSet.Name;
        }

        public object[] ConvertBack(object iValue, Type[] iTargetTypes, object iParameter, System.Globalization.CultureInfo iCulture)
        {
            throw new NotImplementedException();
        }
    }

}
