/*
 * Backs an error dialog with bindable texts and two commands. The constructor first sets English
 * defaults for the button labels and title, then swaps in localized texts unless it runs inside a
 * designer. The caller fills Content and TitleMessage. CopyToClipboardCommand puts Content on the
 * clipboard. OpenLogfileFolderCommand opens the framework's default log folder. Closing comes from
 * CloseableViewModel through RequestClose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using GalaSoft.MvvmLight.CommandWpf;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels
{
    internal class ErrorDialogViewModel : CloseableViewModel
    {
        private string _closeText;
        private string _copyToClipboardText;
        private string _openLogfileFolderText;
        private string _dialogTitle;
        private string _content;
        private string _titleMessage;

        public string Content
        {
            get { return _content; }
            set
            {
                // The equality guard skips notification for an unchanged value: if the localized
                // close text comes back as "Close", the second assignment raises no
                // PropertyChanged.
                if (value == _content) return;
                _content = value;
                RaisePropertyChanged(nameof(Content));
            }
        }

        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                if (value == _dialogTitle) return;
                _dialogTitle = value;
                RaisePropertyChanged(nameof(DialogTitle));
            }
        }

        public string TitleMessage
        {
            get { return this._titleMessage; }
            // Set from the MvvmLight base class does the same compare-then-notify as the
            // hand-written setters.
            set { this.Set(ref this._titleMessage, value); }
        }

        public string OpenLogfileFolderText
        {
            get
            {
                return _openLogfileFolderText;
            }
            set
            {
                if (value == _openLogfileFolderText) return;
                _openLogfileFolderText = value;
                RaisePropertyChanged(nameof(OpenLogfileFolderText));
            }
        }

        public string CopyToClipboardText
        {
            get
            {
                return _copyToClipboardText;
            }
            set
            {
                if (value == _copyToClipboardText) return;
                _copyToClipboardText = value;
                RaisePropertyChanged(nameof(CopyToClipboardText));
            }
        }

        public string CloseText
        {
            get
            {
                return _closeText;
            }
            set
            {
                if (value == _closeText) return;
                _closeText = value;
                RaisePropertyChanged(nameof(CloseText));
            }
        }

        public ErrorDialogViewModel()
        {
            // Defaults are assigned before any lookup so every label has text even when
            // localization is skipped, missing or fails.
            CloseText = "Close";
            CopyToClipboardText = "Copy to clipboard";
            OpenLogfileFolderText = "Open logfile folder";
            DialogTitle = "Error";

            // In design mode the constructor returns here, so the designer shows the English
            // defaults and never touches LocalisationGlobals.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            try
            {
                if (LocalisationGlobals.CofTexts != null)
                {
                    CloseText = LocalisationGlobals.CofTexts.GetLocalizedText("btn.Close", "Close");
                    CopyToClipboardText = LocalisationGlobals.CofTexts.GetLocalizedText("btn.CopyToClipboard", "Copy to clipboard");
                    OpenLogfileFolderText = LocalisationGlobals.CofTexts.GetLocalizedText("btn.OpenLogFileFolder", "Open logfile folder");
                    DialogTitle = LocalisationGlobals.CofTexts.GetLocalizedText("tit.ErrorDialog", "Error");
                }
                else
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Could not get localized Error Dialog texts");
                }
            }
            catch (Exception exception)
            {
                // A throw partway through keeps the texts already assigned: if the third lookup
                // fails, CloseText and CopyToClipboardText are localized while
                // OpenLogfileFolderText and DialogTitle keep their defaults.
                TraceLog.Warn(FrameworkLogCategory.Default, exception, "Could not get localized Error Dialog texts");
            }
        }

        public ICommand CopyToClipboardCommand
        {
            get
            {
                // Each get builds a new RelayCommand, so its CanExecute is evaluated against the
                // current Content.
                return new RelayCommand(CopyToClipboard, CanCopyToClipboard);
            }
        }

        public ICommand OpenLogfileFolderCommand
        {
            get
            {
                return new RelayCommand(OpenLogfileFolder, CanOpenLogfileFolder);
            }
        }

        private void CopyToClipboard()
        {
            Clipboard.SetText(Content);
        }

        private bool CanCopyToClipboard()
        {
            // A null or empty Content disables copying, which keeps Clipboard.SetText from being
            // called with no text.
            return !String.IsNullOrEmpty(Content);
        }

        private bool CanOpenLogfileFolder()
        {
            // Enabled in the designer without querying TraceLog.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }

            // Use LogPrefix only for keeping the connection hostname argument. 
            string path = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);

            if (string.IsNullOrEmpty(path))
            {
                path = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);
            }

            // Environment variables in the path are expanded before the existence check. The
            // button is enabled only when the expanded folder exists on disk.
            return !string.IsNullOrEmpty(path) && Directory.Exists(Environment.ExpandEnvironmentVariables(path));
        }

        private void OpenLogfileFolder()
        {
            // Use LogPrefix only for keeping the connection hostname argument. 
            string path = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);

            if (string.IsNullOrEmpty(path))
            {
                path = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);
            }

            // The path is expanded the same way as in CanOpenLogfileFolder, and Process.Start
            // opens the folder through the shell.
            Process.Start(Environment.ExpandEnvironmentVariables(path));
        }
    }
}
