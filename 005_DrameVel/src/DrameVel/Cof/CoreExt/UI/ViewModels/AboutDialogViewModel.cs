namespace DrameVel.Cof.CoreExt.UI.ViewModels
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using DrameVel.Cof.Framework;
    using DrameVel.Cof.Framework.Logging;
    using DrameVel.Cof.FrameworkExt.UI.Utilities;
    using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
    using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
    using DrameVel.Cof.Interfaces.Localisation;
    using DrameVel.Cof.Interfaces.Logging;
    using DrameVel.Cof.CoreExt.UI.Dialogs;
    using GalaSoft.MvvmLight.CommandWpf;

    internal class AboutDialogViewModel : AboutDialogTemplateViewModel
    {
        public bool IsSacRestrcictedVersion
        {
            get
            {
                return FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion ?? false;
            }
        }
        public string CopyrightText { get; private set; }
        public string VersionText { get; private set; }
        public string PluginsButtonText { get; private set; }
        public string CopyrightUrl { get; private set; }
        public string CopyrightEnd { get; private set; }
        /// <summary>
        /// A new RelayCommand is created on every read. Bindings normally read it once, so this has
        /// no visible cost.
        /// </summary>
        public RelayCommand OpenUrlCommand
        {
            get
            {
                return new RelayCommand(ExecuteOpenUrlCommand);
            }
        }
        public RelayCommand PluginsCommand
        {
            get
            {
                return new RelayCommand(ExecutePluginsCommand);
            }
        }

        public AboutDialogViewModel()
        {
            CopyrightText =
                $"{CopyrightStartText}{Environment.NewLine}{Environment.NewLine}" +
                $"SAP and other SAP products and services mentioned herein as well as their respective logos are trademarks or registered trademarks of" +
                $"{Environment.NewLine}" +
                $"SAP SE in Germany and other countries." +
                $"{Environment.NewLine}{Environment.NewLine}" +
                $"Please see";
            CopyrightUrl = @"https://www.vendor.example/about/legal/trademark.html";
            CopyrightEnd = $"for additional trademark information and notices.";
            // The version string is fixed text here and is not read from assembly metadata, unlike
            // the plugin list.
            VersionText = $"Version: 2.8.1800.0560";
            PluginsButtonText = LocalisationGlobals.CofTexts.GetLocalizedText("btn.Plugins", "Plugins...");
        }

        private void ExecuteOpenUrlCommand()
        {
            try
            {
                // Process.Start with a URL hands it to the system's default handler. If no handler
                // exists it throws, and the error is only logged.
                Process.Start(CopyrightUrl);
            }
            catch (Exception eX)
            {
                TraceLog.Error(FrameworkLogCategory.Default, eX, $"Couldn't open Copyright URL.");
            }
        }

        private void ExecutePluginsCommand()
        {
            try
            {
                // The DPI context block wraps both the creation and the ShowDialog call. It is
                // disposed only after the modal window closes.
                using (new DefaultWpfDpiContextBlock((IDpiUtils)null))
                {
                    AboutDialogVersionsView aboutDialogVersionsView = new AboutDialogVersionsView();
                    // The owner is set before ShowDialog so the modal window is tied to its parent
                    // rather than showing as a free-floating top-level window.
                    DialogServiceHelper.SetWindowOwner(aboutDialogVersionsView);
                    aboutDialogVersionsView.ShowDialog();
                }
            }
            catch (Exception eX)
            {
                TraceLog.Error(FrameworkLogCategory.Default, eX, $"Couldn't open plugins popup.");
            }
        }
    }
}
