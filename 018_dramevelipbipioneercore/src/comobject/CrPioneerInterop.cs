/*
 * Exposes a COM-visible entry point with a fixed GUID and no generated class interface. Through it
 * an outside process launches Pioneer with an XML description. Launch runs the launch-with-file
 * command on the synchronization context captured at construction. It turns the command outcome,
 * including the different-BOE-connection case, into a LaunchResult.
 */
using System;
using System.Xml.Linq;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.launcher;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System.Windows;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.common.exceptions;
using DrameVel.Cof.Interfaces.Plugin;
using System.Threading;

namespace dramevel.ip.bi.pioneer.core.comobject
{
  [System.Runtime.InteropServices.ComVisible(true),
  System.Runtime.InteropServices.ClassInterfaceAttribute(
    System.Runtime.InteropServices.ClassInterfaceType.None),
  System.Runtime.InteropServices.GuidAttribute("94FBA56C-F7C2-3728-A02E-49C3C58878A7")]
  public class CrPioneerInterop : ICrPioneerInterop
  {
    private SynchronizationContext mUiContext;

    public CrPioneerInterop()
    {
      // Launch depends on this captured context, so the object needs to be created on the thread
      // whose context should run the command.
      mUiContext = SynchronizationContext.Current;
    }

    public LaunchResult Launch(XElement iRoot)
    {
      LaunchResult lResult = LaunchResult.Failure;

      try
      {
        if (CoLogger.IsLogged(CoLogger.Severity.Information))
        {
          CoLogger.Write("Start Launch with file", CoLogger.Severity.Information); 
        }

        // Send runs the delegate synchronously, so lResult is assigned before the logging and
        // return below run.
        mUiContext.Send(state =>
        {
          var lCommandClone = CrSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.launchWithFile") as CrCommandLaunchWithFile;
          if (lCommandClone != null)
          {
            lCommandClone.IsForcingExecution = true;

            CrSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(lCommandClone, new CrLauncherCommandParameters(iRoot));
            // Failure here lets the caller supply the right CMS and launch again.
            if (lCommandClone.DifferentBoeConnection)
            {
              //it means different connection. 
              //rely on parent (Out Of Process Handler) to give the correct CMS and start the command again
              lResult = LaunchResult.Failure;
              return;
            }
            lResult = lCommandClone.ExecutionResult ? LaunchResult.Success : LaunchResult.Failure;
          }
        }, null);

        if (CoLogger.IsLogged(CoLogger.Severity.Information))
        {
          CoLogger.Write("End Launch with file", CoLogger.Severity.Information); 
        }
      }
      catch (Exception exception)
      {
        CoLogger.Write(exception);
        // Cancellation is rethrown as a new exception with a localized message; any other
        // exception is rethrown unchanged.
        if (CrSession.Instance.ExceptionHelperCr.IsCancelException(exception))
        {
          throw new Exception(CoLanguageOptions.GetLocalizedText("msg.cancel.norestart", "Operation canceled"));
        }
        throw;
      }
      return lResult;
    }
  }
}
