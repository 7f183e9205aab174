/*
 * Dialogs for logon and connection. Password change and credential prompts return their results
 * through out parameters. There are also lookups of client and language by system id, and warnings
 * for connections that are not secure.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity;
using DrameVel.Cof.ConnectionService.Security;

namespace dramevel.ip.bi.pioneer.core.ui
{
	public interface ISystemInfoGetter
	{
		void PasswordChange(string targetSystem, string cause, string user, out string newPassword, out bool canceled);

		void GetCredentials(string iTitle, out string oUser, out string oPassword, out bool oCanceled);

		/// <summary>
		/// Through ref, the caller's ISystemInfo can be replaced, and cancellation is reported
		/// apart from the bool result.
		/// </summary>
		bool ShowDialogEx(ref ISystemInfo iSysInfo, out bool bCanceled, bool bShowSkipButtonForBoeLogin, bool iShowUserPasswordFieldsOnly, bool iShowBwSsoLogonDialog, string iMessage, bool iShowOnlyLanguage = false, string iLauncherUser = null);

		string GetSapBwClient(string iSystemId);

		string GetSapBwLanguage(string iSystemId);

		bool ShowInsecureConnectionWarningDialog(ISystemInfo systemInfo, ConnectionSecurityStatus status, bool allowContinue);

		FailedSecureConnectionOption ShowCantEstablishSecureConnectionWarningDialog(ISystemInfo systemInfo);
	}
}
