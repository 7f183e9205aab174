/*
 * Drives the advanced support dialog's view model and the password change view model through their
 * commands. The support dialog gets SupportServiceWithoutSettings, a hand-made ISupportService
 * that keeps the file mode the dialog writes and hands out framework settings only. Setting is a
 * plain named setting. The facts check which SupportFileMode the OK command writes for the ticked
 * choices, that a customized mode stays custom, that framework settings survive OK, and when a
 * password change may run.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.CoreExt.UI.Support.ViewModels;
using DrameVel.Cof.CoreExt.UI.ViewModels;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Support;
using Xunit;

namespace Program.Tests.CoreExt
{
    public class SupportAndPasswordViewModelTests
    {
        public SupportAndPasswordViewModelTests()
        {
            CoreStart.Run();
        }

        /// <summary>
        /// Keeps the support file mode that the dialog writes; it offers no plug-in settings, only
        /// the framework settings given to it.
        /// </summary>
        private class SupportServiceWithoutSettings : ISupportService
        {
            /// <summary>
            /// Read by Initialize as the starting mode and overwritten by SetSupportFileMode, so a
            /// fact can read the mode the OK command wrote.
            /// </summary>
            public SupportFileMode FileMode;
            public IReadOnlyCollection<ISupportSettingWrap> FrameworkSettings;
            public SupportMode GetSupportMode() => SupportMode.None;
            public void SetSupportMode(SupportMode mode) { }
            public SupportFileMode GetSupportFileMode() => FileMode;
            public void SetSupportFileMode(SupportFileMode fileMode) => FileMode = fileMode;
            /// <summary>
            /// Only the Cof capable gets the given framework settings; any other capable gets null,
            /// so the dialog finds no plug-in settings.
            /// </summary>
            public IReadOnlyCollection<ISupportSettingWrap> GetSupportSettings(AdvancedSupportCapables plugin) => plugin == AdvancedSupportCapables.Cof ? FrameworkSettings : null;
            public Dictionary<string, object> GetSettingTargetValues(AdvancedSupportCapables capable, SupportMode mode) => null;
            public LogLevel GetActiveLogLevel() => default(LogLevel);
        }

        private class Setting : ISupportSettingWrap
        {
            public string Name { get; set; }
            public object Value { get; set; }
            /// <summary>
            /// Every Setting reports bool as its type, and its UI text is its name.
            /// </summary>
            public Type SettingType => typeof(bool);
            public string UiText => Name;
        }

        [Fact]
        public void SupportDialogWritesTheFileModeOfItsChoices()
        {
            var service = new SupportServiceWithoutSettings { FileMode = SupportFileMode.Support };
            var viewModel = new AdvancedSupportViewModel();
            viewModel.Initialize(service);
            // A starting mode of Support ticks the support choice, and no analysis section is
            // shown.
            Assert.True(viewModel.SupportChecked);
            Assert.False(viewModel.AnalysisVisible);

            // Adding profiling to support writes SupportAndProfiling; unticking both afterwards
            // writes None.
            viewModel.ProfilingChecked = true;
            viewModel.OkCommand.Execute(null);
            Assert.Equal(SupportFileMode.SupportAndProfiling, service.FileMode);

            viewModel.SupportChecked = false;
            viewModel.ProfilingChecked = false;
            viewModel.OkCommand.Execute(null);
            Assert.Equal(SupportFileMode.None, service.FileMode);
        }

        [Fact]
        public void CustomizedSupportIsWrittenAsCustomWhateverIsTicked()
        {
            var service = new SupportServiceWithoutSettings { FileMode = SupportFileMode.Custom };
            var viewModel = new AdvancedSupportViewModel();
            viewModel.Initialize(service);
            // A starting mode of Custom ticks the customized choice; ticking support afterwards
            // still writes Custom on OK.
            Assert.True(viewModel.CustomizedChecked);

            viewModel.SupportChecked = true;
            viewModel.OkCommand.Execute(null);
            Assert.Equal(SupportFileMode.Custom, service.FileMode);
        }

        [Fact]
        public void CustomizedSupportKeepsTheFrameworkSettingsThroughOk()
        {
            var profiling = new Setting { Name = "ClientProfiling", Value = true };
            var tracing = new Setting { Name = "HttpSessionTracingEnabled", Value = true };
            var service = new SupportServiceWithoutSettings
            {
                FileMode = SupportFileMode.Custom,
                FrameworkSettings = new[] { profiling, new Setting { Name = "AllowHttpSessionTracing", Value = false }, tracing }
            };
            var viewModel = new AdvancedSupportViewModel();
            viewModel.Initialize(service);
            Assert.True(viewModel.HttpSessionTracingDisabledByAdmin);

            // OK leaves both settings that were true at true, including tracing, although the
            // admin has disabled it.
            viewModel.OkCommand.Execute(null);
            Assert.Equal(true, profiling.Value);
            Assert.Equal(true, tracing.Value);
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPasswordAndTwoEqualNewOnes()
        {
            // Equal new passwords are not enough without the old one; once the old one is given,
            // the new ones must match again, and running the command sets DialogResult to true.
            var viewModel = new PasswordChangeViewModel { New1Password = "new", New2Password = "new" };
            Assert.False(viewModel.ChangePasswordCommand.CanExecute(null));

            viewModel.OldPassword = "old";
            viewModel.New2Password = "other";
            Assert.False(viewModel.ChangePasswordCommand.CanExecute(null));

            viewModel.New2Password = "new";
            Assert.True(viewModel.ChangePasswordCommand.CanExecute(null));
            viewModel.ChangePasswordCommand.Execute(null);
            Assert.True(viewModel.DialogResult);
        }

        [Fact]
        public void PasswordMayBeRemovedWhereEmptyPasswordsAreAllowed()
        {
            // Built with the flags false, false, false, true, the view model lets the command run
            // with no password typed at all.
            var viewModel = new PasswordChangeViewModel(false, false, false, true);
            Assert.True(viewModel.ChangePasswordCommand.CanExecute(null));
        }
    }
}
