/*
 * Backs a warning dialog shown before an insecure connection is opened, letting the user continue
 * or cancel. The choice is reported as DialogResult: true, false, or null if neither command ran.
 * The constructors chain: the parameterless one loads generic localized texts, the bool? one
 * decides AllowContinueInsecure from the argument or the policy, and the system-aware one replaces
 * the title and message. Those replacements name the system and are tailored to its security
 * status. Message is built on each read, adding a continue-anyway prompt only when continuing is
 * allowed, and the continue command is disabled when it isn't.
 */
using System;
using System.Windows.Input;
using DrameVel.Cof.ConnectionService.Security;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.ViewModels
{
	public class InsecureConnectionWarningViewModel : CloseableViewModel, ISupportDialogResult
	{
		private string _message;

		private string _continueAnywayText;

		public string DialogTitle { get; private set; }

		public string ContinueButtonText { get; private set; }

		public string CancelButtonText { get; private set; }

		public string MessageTitle { get; private set; }

		/// <summary>
		/// For example, when continuing is allowed, the result is the base text, a blank line, and
		/// then the continue question. When it is disallowed, the result is the base text alone,
		/// since there is nothing to continue to.
		/// </summary>
		public string Message
		{
			get
			{
				if (!AllowContinueInsecure)
				{
					return _message;
				}
				return _message + "\r\n\r\n" + _continueAnywayText;
			}
		}

		public object InsecureIsNotAllowedMessage { get; private set; }

		/// <summary>
		/// Stays false when only the parameterless constructor runs, since nothing else assigns it.
		/// </summary>
		public bool AllowContinueInsecure { get; }

    public bool? DialogResult { get; private set; }

		public ICommand ContinueCommand => new RelayCommand(ExecuteContinueCommand, CanExecuteContinueCommand);

		public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

		public InsecureConnectionWarningViewModel()
		{
			SetLocalizedTexts();
		}

		/// <summary>
		/// If reading the policy throws, the failure is logged and continuing is disallowed.
		/// </summary>
		public InsecureConnectionWarningViewModel(bool? allowContinue)
			: this()
		{
			try
			{
				// An explicit argument overrides the policy; null reads the policy, where any mode
				// except No allows continuing.
				AllowContinueInsecure = allowContinue ?? (UiCommonConfiguration.Instance.AllowInsecureConnections.Value != CoeAllowInsecureConnectionsMode.No);
			}
			catch (Exception ex)
			{
				CoLogger.Write("Couldn't load setting AllowInsecureConnections. Reverting to No.", ex, CoLogger.Severity.Error, null, false);
				AllowContinueInsecure = false;
			}
		}

		/// <summary>
		/// The bool argument converts to a non-null bool?, so this path never reads the policy; the
		/// caller's value, true by default, decides. A null system or a blank display name returns
		/// early and keeps the generic texts.
		/// </summary>
		public InsecureConnectionWarningViewModel(ISystemInfo systemInfo, ConnectionSecurityStatus status, bool allowContinue = true)
			: this(allowContinue)
		{
			if (systemInfo == null)
			{
				return;
			}
			string displayName = systemInfo.DisplayName;
			if (string.IsNullOrWhiteSpace(displayName))
			{
				return;
			}
			DialogTitle = CoLanguageOptions.GetLocalizedText("tit.InsecureConnectionWithSys", "Insecure Connection to system: {0}", displayName);
			_message = CoLanguageOptions.GetLocalizedText("lbl.InsecureConnectionSysMessage", "The connection to system \"{0}\" you're about to establish isn't secure. Any unencrypted data sent through this connection could be stolen, including passwords and other sensitive info.", displayName);
			// Only Undefined and NotReachable get their own wording. Every other status keeps the
			// insecure-connection title and message set just above, with MessageTitle left
			// generic.
			switch (status)
			{
			case ConnectionSecurityStatus.Undefined:
				MessageTitle = CoLanguageOptions.GetLocalizedText("tit.UndefinedConnection", "Undefined Connection Status");
				DialogTitle = CoLanguageOptions.GetLocalizedText("tit.UndefinedConnWithSys", "Undefined Connection to System: {0}", displayName);
				_message = CoLanguageOptions.GetLocalizedText("lbl.UndefinedConnSysMessage", "The connection status of system \"{0}\" you're about to establish cannot be determined and could be insecure. Any unencrypted data sent through this connection could be stolen, including passwords and other sensitive info.", displayName);
				break;
			case ConnectionSecurityStatus.NotReachable:
				MessageTitle = CoLanguageOptions.GetLocalizedText("tit.NotReachableConnection", "Not Reachable System");
				DialogTitle = CoLanguageOptions.GetLocalizedText("tit.NotReachableConnWithSys", "Not Reachable System: {0}", displayName);
				_message = CoLanguageOptions.GetLocalizedText("lbl.NotReachableConnSysMessage", "The system \"{0}\" you're about to connect is not reachable and could be insecure. Any unencrypted data sent through this connection could be stolen, including passwords and other sensitive info.", displayName);
				break;
			}
		}

		private void SetLocalizedTexts()
		{
			DialogTitle = CoLanguageOptions.GetLocalizedText("tit.InsecureConnection", "Insecure Connection");
			ContinueButtonText = CoLanguageOptions.GetLocalizedText("btn.InsecureConnectionContinue", "Continue");
			CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
			MessageTitle = CoLanguageOptions.GetLocalizedText("tit.InsecureConnection", "Insecure Connection");
			_message = CoLanguageOptions.GetLocalizedText("lbl.InsecureConnectionMessage", "The connection you're about to establish isn't secure. Any unencrypted data sent through this connection could be stolen, including passwords and other sensitive info.");
			InsecureIsNotAllowedMessage = CoLanguageOptions.GetLocalizedText("lbl.InsecConNotPosMessage", "Your system administrator has disabled the possibility of using insecure connections. Therefore you can't continue with this connection.");
			_continueAnywayText = CoLanguageOptions.GetLocalizedText("lbl.InsecureConnectionContinue", "Do you want to continue anyway?");
		}

		private void ExecuteContinueCommand()
		{
			// Both Execute methods re-check the close condition before setting DialogResult, so
			// the result changes only when the dialog actually closes.
			if (CanExecuteCloseCommand())
			{
				DialogResult = true;
				ExecuteCloseCommand();
			}
		}

		private bool CanExecuteContinueCommand()
		{
			// This is the policy gate: without permission the continue command can't run, leaving
			// Cancel as the only command that can.
			if (!AllowContinueInsecure)
			{
				return false;
			}
			return CanExecuteCloseCommand();
		}

		private void ExecuteCancelCommand()
		{
			if (CanExecuteCloseCommand())
			{
				DialogResult = false;
				ExecuteCloseCommand();
			}
		}

		private bool CanExecuteCancelCommand()
		{
			return CanExecuteCloseCommand();
		}
	}
}
