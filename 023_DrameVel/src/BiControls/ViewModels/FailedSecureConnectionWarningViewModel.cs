/*
 * Backs the dialog shown when a connection secured with SNC fails, offering three choices: retry
 * with SNC, try an insecure connection without SNC, or cancel. Construction first fills the
 * localized texts, then reads the insecure-connection policy into AllowContinueInsecure. The
 * system-aware constructor runs that and then replaces the title and message with versions that
 * name the system. Each button command records its choice in Result and then runs the inherited
 * CloseCommand, so the caller reads Result once the dialog has closed. Only the without-SNC
 * command also depends on the policy.
 */
using System;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.ViewModels
{
	public class FailedSecureConnectionWarningViewModel : CloseableViewModel
	{
		public string DialogTitle { get; private set; }

		public string RetryWithSncButtonText { get; private set; }

		public string TryWithoutSncButtonText { get; private set; }

		public string CancelButtonText { get; private set; }

		public string MessageTitle { get; private set; }

		public string Message { get; private set; }

		public object InsecureIsNotAllowedMessage { get; private set; }

		/// <summary>
		/// Starts as Cancel, so if the dialog closes without any of the three commands running, the
		/// caller sees Cancel.
		/// </summary>
		public FailedSecureConnectionOption Result { get; private set; } = FailedSecureConnectionOption.Cancel;

    /// <summary>
    /// Assigned only in the constructor. It is false either when the policy mode is No or when the
    /// setting can't be read.
    /// </summary>
    public bool AllowContinueInsecure { get; }

    public ICommand RetryWithSncCommand => new RelayCommand(ExecuteRetryCommand, CanExecuteRetryCommand);

		public ICommand TryWithoutSncCommand => new RelayCommand(ExecuteWithoutSncCommand, CanExecuteWithoutSncCommand);

		public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

		public FailedSecureConnectionWarningViewModel()
		{
			// The default texts are set before the policy read, so they exist even when that read
			// throws.
			SetLocalizedTexts();
      try
      {
        var conf = new UiCommonConfiguration();
        // The insecure fallback is allowed under every policy mode except No.
        AllowContinueInsecure = conf.AllowInsecureConnections.Value != CoeAllowInsecureConnectionsMode.No;
      }
      catch (Exception ex)
      {
        CoLogger.Write("Couldn't load setting AllowInsecureConnections. Reverting to No", ex, CoLogger.Severity.Error, null, false);
        // A failed read falls back to the stricter choice, which disables the insecure path.
        AllowContinueInsecure = false;
      }
    }

		/// <summary>
		/// The chained parameterless constructor runs first. The texts are replaced only for a
		/// non-null system with a non-blank display name; otherwise the generic ones stay.
		/// MessageTitle keeps its generic text either way.
		/// </summary>
		public FailedSecureConnectionWarningViewModel(ISystemInfo systemInfo) : this()
		{
			if (systemInfo != null)
			{
				string displayName = systemInfo.DisplayName;
				if (!string.IsNullOrWhiteSpace(displayName))
				{
					DialogTitle = CoLanguageOptions.GetLocalizedText("tit.SecConNotPossibleToSys", "Couldn't establish a secure connection to {0}", displayName);
					Message = CoLanguageOptions.GetLocalizedText("lbl.SecConNotPossibleMsgToSys", "A secure connection using SNC couldn't be established to system \"{0}\". You can try again to connect with SNC or you can try to establish an insecure connection without SNC. Please keep in mind that any unencrypted data sent through an insecure connection could be stolen, including passwords and other sensitive info.", displayName);
				}
			}
		}

		private void ExecuteRetryCommand()
		{
			// Result is written before closing, so it is already set when the closing code or the
			// caller inspects it.
			Result = FailedSecureConnectionOption.RetrySecurely;
			CloseCommand.Execute(null);
		}

		private bool CanExecuteRetryCommand()
		{
			return CloseCommand.CanExecute(null);
		}

		private void ExecuteWithoutSncCommand()
		{
			Result = FailedSecureConnectionOption.TryInsecure;
			CloseCommand.Execute(null);
		}

		private bool CanExecuteWithoutSncCommand()
		{
			// The policy gate sits here in CanExecute; ExecuteWithoutSncCommand itself checks
			// nothing, so a bound button is what keeps the choice unavailable.
			return AllowContinueInsecure && CloseCommand.CanExecute(null);
		}

		private void ExecuteCancelCommand()
		{
			Result = FailedSecureConnectionOption.Cancel;
			CloseCommand.Execute(null);
		}

		private bool CanExecuteCancelCommand()
		{
			return CloseCommand.CanExecute(null);
		}

		private void SetLocalizedTexts()
		{
			DialogTitle = CoLanguageOptions.GetLocalizedText("tit.SecConNotPossible", "Couldn't establish a secure connection");
			MessageTitle = CoLanguageOptions.GetLocalizedText("tit.SecConNotPossible", "Couldn't establish a secure connection");
			Message = CoLanguageOptions.GetLocalizedText("lbl.SecConNotPossibleMsg", "A secure connection using SNC couldn't be established. You can try again to connect with SNC or you can try to establish an insecure connection without SNC. Please keep in mind that any unencrypted data sent through an insecure connection could be stolen, including passwords and other sensitive info.");
			InsecureIsNotAllowedMessage = CoLanguageOptions.GetLocalizedText("lbl.SecConNotPossibleInsecNotPos", "Your system administrator has disabled the use of insecure connections. Therefore you can't try connecting without SNC.");
			RetryWithSncButtonText = CoLanguageOptions.GetLocalizedText("btn.SecConNotPosTryAgain", "Try with SNC");
			TryWithoutSncButtonText = CoLanguageOptions.GetLocalizedText("btn.SecConNotPosWithoutSNC", "Try without SNC");
			CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
		}
	}
}
