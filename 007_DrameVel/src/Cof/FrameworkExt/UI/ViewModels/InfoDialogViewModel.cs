/*
 * View model for a simple information dialog with a title, an info text and an optional checkbox,
 * closed through a single OK command. The title defaults to a localized "Analysis" text and can be
 * replaced through its property.
 */
using System;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight.Command;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels
{
    public class InfoDialogViewModel : CloseableViewModel, IInfoDialogViewModel, ISupportDialogResult
    {
        private string _title;
        private string _infoText;
        private string _checkBoxText;
        private bool _checkBoxChecked;

        public string Title
        {
            get { return _title; }
            set
            {
                // Equal values return early so no change notification is raised; the other setters
                // follow the same pattern.
                if (value == _title)
                    return;

                _title = value;
                RaisePropertyChanged("Title");
            }
        }

        public string InfoText
        {
            get { return _infoText; }
            set
            {
                if (value == _infoText)
                    return;

                _infoText = value;
                RaisePropertyChanged("InfoText");
            }
        }

        public string OkButtonText { get; }

        public string CheckBoxText
        {
            get { return _checkBoxText; }
            set
            {
                if (value == _checkBoxText)
                    return;

                _checkBoxText = value;
                RaisePropertyChanged("CheckBoxText");
            }
        }

        public bool CheckBoxChecked
        {
            get { return _checkBoxChecked; }
            set
            {
                if (value == _checkBoxChecked)
                    return;

                _checkBoxChecked = value;
                RaisePropertyChanged("CheckBoxChecked");

            }
        }

        public bool? DialogResult { get; private set; }

        public InfoDialogViewModel()
        {
            OkButtonText = LocalisationGlobals.CofTexts.GetLocalizedText("btn.Ok", "OK");
            Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.Analysis", "Analysis");
        }

        /// <summary>
        /// Builds a new command object on every read of the property.
        /// </summary>
        public ICommand OkButtonCommand => new RelayCommand(ExecuteOkButton);

        private void ExecuteOkButton()
        {
            // True only when a checkbox caption exists and the box is checked. Example:
            // CheckBoxText empty and CheckBoxChecked true gives false, so a hidden checkbox cannot
            // report a choice.
            DialogResult = !String.IsNullOrEmpty(CheckBoxText) && CheckBoxChecked;

            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }
    }
}
