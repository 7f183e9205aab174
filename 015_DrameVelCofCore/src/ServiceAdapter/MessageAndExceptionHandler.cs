/*
 * Tracks commanding objects and hooks their events to log messages and unhandled exceptions.
 * Setting DialogCommandingFactory moves the created and before-dispose subscriptions to the new
 * factory, so dialog commandings are added when created and removed before disposal. When a
 * tracked command that is not OpenDialog starts, the collected messages are cleared. When a
 * tracked command ends, every message is written to the info log. Messaging must be set before a
 * command ends.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Command;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Messaging;
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.ServiceAdapter
{
  public class MessageAndExceptionHandler
  {
    /// <summary>
    /// Membership decides whether AddCommanding and RemoveCommanding attach or detach handlers.
    /// </summary>
    private List<ICommanding> _commandingList = new List<ICommanding>();

    public IMessaging Messaging { get; set; }

    private Command.IDialogCommandingFactoryInternal _dialogCommandingFactory;
    
    public Command.IDialogCommandingFactoryInternal DialogCommandingFactory
    {
      get
      {
        return _dialogCommandingFactory;
      }
      set
      {
        // Handlers are detached from the previous factory first, so replacing or clearing it
        // leaves no subscription on the old one.
        if(_dialogCommandingFactory != null) {
          // A new delegate for the same method on this instance compares equal to the one added,
          // so -= removes it.
          _dialogCommandingFactory.DialogCommandingCreated -= new CommandGlobals.DialogCommandingFactoryHandler(_dialogCommandingFactory_DialogCommandingCreated);
          _dialogCommandingFactory.DialogCommandingBeforeDispose -= new CommandGlobals.DialogCommandingFactoryHandler(_dialogCommandingFactory_DialogCommandingBeforeDispose);
        }

        _dialogCommandingFactory = value;

        if (value != null)
        {
          _dialogCommandingFactory.DialogCommandingCreated += new CommandGlobals.DialogCommandingFactoryHandler(_dialogCommandingFactory_DialogCommandingCreated);
          _dialogCommandingFactory.DialogCommandingBeforeDispose += new CommandGlobals.DialogCommandingFactoryHandler(_dialogCommandingFactory_DialogCommandingBeforeDispose);
        }

      }
    }

    public void _dialogCommandingFactory_DialogCommandingBeforeDispose(object sender, EventArgs iEventArgs)
    {
      IDialogCommanding lCommanding = sender as IDialogCommanding;
      if (lCommanding != null) RemoveCommanding(lCommanding);
    }

    private void _dialogCommandingFactory_DialogCommandingCreated(object sender, EventArgs iEventArgs)
    {
      IDialogCommanding lCommanding = sender as IDialogCommanding;
      if (lCommanding != null) AddCommanding(lCommanding);
    }

    #region Trace
    public void AddCommanding(ICommanding iCommanding)
    {

      // Adding a commanding that is already tracked does nothing, so each event reaches these
      // handlers once.
      if (!_commandingList.Contains(iCommanding))
      {
        _commandingList.Add(iCommanding);

        iCommanding.CommandStarted += new CommandGlobals.CommandEventHandler(iCommanding_CommandStarted);
        iCommanding.CommandEnded += new CommandGlobals.CommandEventHandler(iCommanding_CommandEnded);
        iCommanding.ProcessingUnhandledExceptionStarted += new CommandGlobals.UnhandledExceptionEventHandler(iCommanding_ProcessingUnhandledExceptionStarted);
      };

    }

    private void iCommanding_ProcessingUnhandledExceptionStarted(object sender, EventArgs iEventArgs)
    {
      var lEventArgs = iEventArgs as UnhandledExceptionEventArgs;
      // Each case logs a different error; only a real Exception object is passed to the log
      // itself.
      if(lEventArgs == null)
      {
        TraceLog.Error(FrameworkLogCategory.Default, "Unhandled Exception. Wrong event args");
      }
      else if(lEventArgs.ExceptionObject == null)
      {
        TraceLog.Error(FrameworkLogCategory.Default, "Unhandled Exception. Exception object missing");
      }
      else if(!(lEventArgs.ExceptionObject is Exception))
      {
        TraceLog.Error(FrameworkLogCategory.Default, "Unhandled Exception. Exception object is not an Exception");
      }
      else
      {
        TraceLog.Error(FrameworkLogCategory.Default, (Exception)lEventArgs.ExceptionObject, "Unhandled Exception:");
      }

      var lCommanding = sender as ICommanding;
      if (!(sender is IDialogCommanding) && lCommanding != null)
      {
        int lCoutner = lCommanding.CallbackCount;
      }
    }

    public void RemoveCommanding(ICommanding iCommanding)
    {
      if (_commandingList.Contains(iCommanding))
      {
        iCommanding.CommandStarted -= new CommandGlobals.CommandEventHandler(iCommanding_CommandStarted);
        iCommanding.CommandEnded -= new CommandGlobals.CommandEventHandler(iCommanding_CommandEnded);

        _commandingList.Remove(iCommanding);
      };
    }



    private void iCommanding_CommandEnded(object sender, CommandGlobals.CommandingEventArgs iEventArgs)
    {
      // Writes every message gathered since the last clear as a separate info entry.
      foreach (var lMessage in Messaging.MessagesPOC)
      {
        TraceLog.Info(FrameworkLogCategory.Default, lMessage);
      }
    }

    private void iCommanding_CommandStarted(object sender, CommandGlobals.CommandingEventArgs iEventArgs)
    {
      // An OpenDialog start keeps the messages already collected, so they are still present when
      // that command ends.
      if (Messaging != null && iEventArgs != null && iEventArgs.CommandingType != CommandGlobals.CommandingType.OpenDialog)
      {
        Messaging.ClearMessagesPOC();
      };
    }

    #endregion Trace

  }
}
