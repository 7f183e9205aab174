/*
 * Logs an unhandled exception with a caller's message, then shows a text in the error dialog
 * service taken from the application's service container.
 */
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using System;

namespace DrameVel.Cof.Core.ServiceAdapter
{
  public class HandleExceptionService : IHandleExceptionService
  {
    public void ProcessUnhandledException(Exception ex, String message)
    {
      TraceLog.Error(FrameworkLogCategory.Default, ex, message);

      string unhandledExceptionMessage;
      // With an exception message, the dialog shows the caller's message and that text on two
      // lines. Otherwise a localized generic text replaces both, and the caller's message is not
      // shown.
      if (ex != null && !String.IsNullOrEmpty(ex.Message))
      {
        unhandledExceptionMessage = message + Environment.NewLine + ex.Message;
      }
      else
      {
        unhandledExceptionMessage = LocalisationGlobals.CofTexts.GetLocalizedText("msl.genexcept", "An Exception occured. \r\nContact your Administrator with attached Log File.");
      }

      FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<UI.Services.IErrorDialogService>().ShowErrorDialog(unhandledExceptionMessage);
    }

  }

}
