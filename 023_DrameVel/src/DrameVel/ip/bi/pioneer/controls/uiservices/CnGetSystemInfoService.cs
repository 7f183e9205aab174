using System.Windows.Forms;
using DrameVel.Cof.CoreExt.UI.Dialogs;
using DrameVel.Cof.CoreExt.UI.ViewModels;
using DrameVel.Cof.CoreExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.statistic;
using BiControls.ErrorDialogs.ViewModels;
using BiControls.ViewModels;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.controls.connections;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.uiservices {
  /// <summary>
  /// Handle GUI releated stuff.
  /// </summary>
  public class CnGetSystemInfoService : ISystemInfoGetter {
    /// <summary>
    /// Set on every ShowDialogEx call from iChangeLanguageOnly and read again after the dialog
    /// closes, so an OK result on a BW RFC system counts as success without a logon.
    /// </summary>
    private bool mChangeLanguageOnly;

    /// <see cref="ISystemInfoGetter.PasswordChange(string,string,string,out string,out bool)" />
    public void PasswordChange(string targetSystem, string cause, string user, out string newPassword,
      out bool canceled) {
      // Without a user name there is nothing to prefill, so no password can be changed here; the
      // caller gets an empty password and canceled = true and the user is told to log on manually.
      if (!string.IsNullOrEmpty(user)) {
        // Show password change dialog
        var vm = new PasswordChangeViewModel(false, true, false, false) {
          User = user,
          Cause = cause,
          ShowLogo = true,
          Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.ChangePassword", "Change Password") + " ["
                  + targetSystem + "]"
        };

        using (var dlg = new PasswordChangeDialog(vm)) {
          bool? dialogResult = dlg.ShowDialog();

          // A null dialog result (window closed without a choice) counts as canceled, the same as
          // false.
          canceled = !dialogResult.HasValue || !dialogResult.Value;
          // Read after the dialog has closed and even when canceled, so callers must check
          // canceled before using the password.
          newPassword = vm.New1Password;
        }
      }
      else {
        newPassword = "";
        canceled = true;
        CnWarningDialog sapDialog = new CnWarningDialog
        {
          Message = "Password needs to be changed. Please login manually",
          MessageTextKey = "msg.SsoPasswordChangeWarning"
        };
        sapDialog.ShowDialog();
        sapDialog.Dispose();
      }
    }

    /// <see cref="ISystemInfoGetter.GetCredentials(string,out string,out string,out bool)" />
    public void GetCredentials(string iTitle, out string oUser, out string oPassword, out bool oCanceled) {
      // The WinForms credentials dialog is shown under the default DPI context; the result is read
      // inside the block, before the context is restored.
      using (new DefaultWinFormsDpiContextBlock()) {
        CnSimpleCredentialsDialog dlg = new CnSimpleCredentialsDialog(iTitle);
        dlg.ShowDialog();

        // Any result other than OK, including closing the window, is a cancel and returns null
        // user and password.
        if (dlg.DialogResult == DialogResult.OK) {
          oCanceled = false;
          oUser = dlg.User;
          oPassword = dlg.Password;
        } else {
          oCanceled = true;
          oUser = null;
          oPassword = null;
        }
      }
    }

    public string GetSapBwClient(string iSystemId) {
      return new CnLogonUserHistory().GetSapBwClient(iSystemId);
    }

    public string GetSapBwLanguage(string iSystemId) {
      return new CnLogonUserHistory().GetLanguage(iSystemId);
    }

    /// <summary>
    /// Returns whether the logon succeeded; bCanceled is true only when the dialog returned Cancel.
    /// iSysInfo is replaced with the system the dialog ended on, which may differ from the one
    /// passed in.
    /// </summary>
    public bool ShowDialogEx(ref ISystemInfo iSysInfo, out bool bCanceled, bool bShowSkipButtonForBoeLogin,
      bool iShowUserPasswordFieldsOnly, bool iShowBwSsoLogonDialog, string iMessage,
      bool iChangeLanguageOnly = false, string iLauncherUser = null) {
      // In precalculation mode no user is present, so no dialog is shown and the result is "not
      // successful, not canceled".
      if (CnSession.Instance.PrecalculationMode) {
        bCanceled = false;
        return false;
      }

      var bSuccessful = false;
      bCanceled = false;
      mChangeLanguageOnly = iChangeLanguageOnly;

      // we do not want to show the skip button when running in "designer mode" (platform Excel)
      // or against another office then or planning layer (both represented by CoSession.PreferredPlatform)
      // or against a non-AO platform (background designer: internal AO context, PreferredPlatform is office)
      if (CnSession.Instance.PreferredPlatform == PlatformTypes.SAC ||
          CnSession.Instance.PreferredPlatform == PlatformTypes.BW ||
          CnSession.Instance.ActiveApplication != null &&
          CnSession.Instance.ActiveApplication.WorkingMode == WorkingModes.Local) {
        // The caller's skip flag is overridden here, so passing true does not guarantee a skip
        // button.
        bShowSkipButtonForBoeLogin = false;
      }

      ILogonControlExAbstraction oLogonControlEx;
      DialogResult result;
      ICoStatisticEvent oStatisticEvent;

      using (new DefaultWinFormsDpiContextBlock()) {
        oLogonControlEx = CreateLogontControlExAbstraction(iSysInfo, bShowSkipButtonForBoeLogin,
          iShowUserPasswordFieldsOnly, iShowBwSsoLogonDialog, iMessage, iChangeLanguageOnly, iLauncherUser);

        // The profiling and statistic scopes only cover the time the dialog is open; EndEvent runs
        // after the DPI block ends.
        using (CrCofGlobals.CofApplication.ProfilingService?.Start(this, ProfilingTimeType.AtDialog,
          "Show Logon Dialog")) {

          oStatisticEvent = CnSession.Instance.StatisticAdaptor?.StartEvent(null,
            CrStatisticManager.USER_AT_DIALOG, "Logon", true);

          // Though the WS logon dialog is not modal, it is much nicer when the window manager takes care
          // of placing it on top of the Office parent window.
          // For this, we need an IWin32Window for the AO parent window.
          NativeWindow hwnd = new NativeWindow();
          try {
            // Without an Office application the handle becomes -1; if AssignHandle throws, the
            // catch shows the dialog without an owner instead.
            int? officeHwnd = CnSession.Instance.OfficeApplication?.Hwnd;
            int hwndValue = officeHwnd ?? -1;
            var hwndPointer = new System.IntPtr(hwndValue);

            hwnd.AssignHandle(hwndPointer);
            result = oLogonControlEx.ShowDialog(hwnd);
          } catch (System.Exception e) {
            CoLogger.Write("Problem assigning hwnd of Office application as parent for logon dialog", e,
              CoLogger.Severity.Warning);
            result = oLogonControlEx.ShowDialog();
          } finally {
            // The handle is released in every case so the NativeWindow never keeps the Office
            // window subclassed after the dialog closes.
            hwnd.ReleaseHandle();
            hwnd = null;
          }

          iSysInfo = oLogonControlEx.CurrentSystem;
          // Dispose runs before the switch below reads LogonSuccessful, so that property must
          // still be readable after disposal.
          oLogonControlEx.Dispose();
        }
      }
      CnSession.Instance.StatisticAdaptor?.EndEvent(null, oStatisticEvent);

      // Check if one of the logon dialog's background tasks (i.e. querying SAP GUI for newly added SAP BW systems)
      // had an reported exception (as otherwise it would get lost)
      CnSession.Instance.CheckThrowStoredException();

      // OK means success only as far as the control reports it; Ignore is the skip button and
      // marks the BOE logon as skipped; any other result is treated as neither success nor cancel.
      switch (result) {
        case DialogResult.OK:
          if (mChangeLanguageOnly && iSysInfo is IBwRfcSystemInfo) {
            bSuccessful = true;
          } else {
            bSuccessful = oLogonControlEx.LogonSuccessful;
          }
          bCanceled = false;
          break;
        case DialogResult.Ignore:
          // Skip
          bSuccessful = false;
          bCanceled = false;
          CnSession.Instance.BoeHandler.LogonSkipped = true;
          break;
        case DialogResult.Cancel:
          CoLogger.Write("Logon dialog canceled", CoLogger.Severity.Information);
          bSuccessful = false;
          bCanceled = true;
          break;
        default:
          bSuccessful = false;
          bCanceled = false;
          break;
      }

      // Only for BOE systems; the flag is reset to false on every non-cancel result, not only set
      // on cancel.
      if (iSysInfo is CoBoeSystemInfo) {
        // Logon canceled flag as to be always set, as it's irrelevant which logon choice
        // (BW, BOE, WOE) has been taken.
        // Otherwise on session switching the AO plug-in cannot decide if the actual
        // BOE session id can be reused or if the user has to re-logon.
        CnSession.Instance.BoeHandler.LogonCanceled = result == DialogResult.Cancel;
      }

      return bSuccessful;
    }

    // Some asynch network call (PULL BICS messages, asynch query of BW models) may lead to displaying multiple warning dialogs when a system is
    // logged in before the user could actually decide which action to take.
    // Therefore a simple countermeasure is implemented at least for insecure connection warnings by the lock.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public virtual bool ShowInsecureConnectionWarningDialog(ISystemInfo systemInfo, DrameVel.Cof.ConnectionService.Security.ConnectionSecurityStatus status, bool allowContinue) {

      // Configuration "Yes" skips the warning entirely and returns true, meaning the connection
      // may proceed; the detection is still logged.
      if (dramevel.ip.bi.pioneer.common.Configuration.UiCommonConfiguration.Instance.AllowInsecureConnections.Value ==
          DrameVel.Cof.Framework.Utils.CoeAllowInsecureConnectionsMode.Yes) {
        CoLogger.Write(
          $"Insecure Logon to system \"{systemInfo.SystemDescription}\" detected. No Warning Dialog displayed because setting AllowInsecureConnections is set to Yes.",
          CoLogger.Severity.Warning);
        return true;
      }

      // Show no warning dialog if AO is in precalculation mode (neither user nor config could confirm the dialog then)
      if (CnSession.Instance?.PrecalculationMode ?? false) {
        CoLogger.Write(
          $"Insecure Logon to system \"{systemInfo.SystemDescription}\" detected. No Warning Dialog displayed because AO is in Precalculation Mode.",
          CoLogger.Severity.Warning);
        return true;
      }

      if (OssHelper.IsOssActive) {
        return true;
      }

      // there is already the flag, but dont mess with bitmasks outside cof...
      DrameVel.Cof.ConnectionService.Security.ConnectionSecurityStatus suppressedStatus =
        dramevel.ip.bi.pioneer.common.Configuration.ConnectionConfiguration.Instance
          .InsecureConnectionWarningSuppressStatus.Value;
      // HasFlag is true for any status that is a subset of the suppressed mask; None is excluded
      // explicitly because every value, None included, has the None flag.
      if (suppressedStatus != DrameVel.Cof.ConnectionService.Security.ConnectionSecurityStatus.None &&
          suppressedStatus.HasFlag(status)) {
        CoLogger.Write(
          $"User has suppressed the insecure connections warning for status {suppressedStatus} (Current: {status}). " +
          $"Check setting {dramevel.ip.bi.pioneer.common.Configuration.ConnectionConfiguration.Instance.InsecureConnectionWarningSuppressStatus.Name}.",
          CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
        return true;
      }

      bool result;
      using (CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.AtDialog,
        "Show Insecure Connection Warning")) {
        using (var dialog = new InsecureConnectionWarningDialog()) {
          InsecureConnectionWarningViewModel viewModel =
            new InsecureConnectionWarningViewModel(systemInfo, status, allowContinue);
          dialog.DataContext = viewModel;
          dialog.ShowDialog();
          var dialogResult = dialog.DialogResult;
          // A null or false result (closed or declined) returns false, so the caller must not
          // continue the insecure logon.
          if (dialogResult == true) {
            CoLogger.Write(
              $"Insecure Logon to system \"{systemInfo.SystemDescription}\" detected. User decided to continue although Warning Dialog was displayed.",
              CoLogger.Severity.Warning);
            result = true;
          } else {
            result = false;
          }
        }
      }

      return result;
    }
    public dramevel.ip.bi.pioneer.common.Connectivity.FailedSecureConnectionOption ShowCantEstablishSecureConnectionWarningDialog(ISystemInfo systemInfo) {
      // Show no warning dialog if AO is in precalculation mode (neither user nor config could confirm the dialog then)
      if (CnSession.Instance.PrecalculationMode) {
        // Precalculation cannot ask the user, so the failed secure connection is always answered
        // with Cancel.
        CoLogger.Write(
         $"Couldn't establish connection to system \"{systemInfo.SystemId}\" ({systemInfo.SystemDescription}). No Warning Dialog displayed because AO is in Precalculation Mode and cancelled logon.",
          CoLogger.Severity.Error);
        return FailedSecureConnectionOption.Cancel;
      }

      using (CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.AtDialog,
        "Show Failed Secure Connection Warning")) {
        using (var dialog = new FailedSecureConnectionWarningDialog()) {
          FailedSecureConnectionWarningViewModel viewModel = new FailedSecureConnectionWarningViewModel(systemInfo);
          dialog.DataContext = viewModel;
          dialog.ShowDialog();
          CoLogger.Write(
            $"Couldn't establish secure connection to system \"{systemInfo.SystemId}\" ({systemInfo.SystemDescription}). User chose: {viewModel.Result}.",
            CoLogger.Severity.Warning);
          // Whatever the view model holds after the dialog closes is returned, including its
          // initial value if the user closed the window.
          return viewModel.Result;
        }
      }
    }

    /// <summary>
    /// Virtual so the logon control can be replaced, for example by a test double; ShowDialogEx
    /// only uses it through the abstraction.
    /// </summary>
    protected virtual ILogonControlExAbstraction CreateLogontControlExAbstraction(ISystemInfo iSysInfo, bool bShowSkipButtonForBoeLogin,
      bool iShowUserPasswordFieldsOnly, bool iShowBwSsoLogonDialog, string iMessage,
      bool iChangeLanguageOnly = false, string iLauncherUser = null) {
      return new CnLogonControlEx(iSysInfo, bShowSkipButtonForBoeLogin, iShowUserPasswordFieldsOnly,
        iShowBwSsoLogonDialog, iMessage, iChangeLanguageOnly, iLauncherUser);
    }

  }
}
