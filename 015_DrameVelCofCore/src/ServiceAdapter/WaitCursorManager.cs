/*
 * Shows the Windows Forms wait cursor while a tracked command runs and restores the default cursor
 * when it ends. A commanding is tracked after AddCommanding, or automatically once
 * DialogCommandingFactory is set and the factory creates a dialog commanding. It stops being
 * tracked through RemoveCommanding, which runs for dialog commandings just before disposal. The
 * list holds each commanding once, so its handlers are attached once.
 */
using DrameVel.Cof.Interfaces.Command;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrameVel.Cof.Core.ServiceAdapter
{
  public class WaitCursorManager
  {
    /// <summary>
    /// Membership decides whether AddCommanding and RemoveCommanding change the subscriptions.
    /// </summary>
    private List<ICommanding> _commandingList = new List<ICommanding>();
    private Command.IDialogCommandingFactoryInternal _dialogCommandingFactory;

    public Command.IDialogCommandingFactoryInternal DialogCommandingFactory
    {
      get
      {
        return _dialogCommandingFactory;
      }
      set
      {
        // Detaching from the old factory first means it no longer adds or removes commandings here
        // after a switch.
        if (_dialogCommandingFactory != null)
        {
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

      if (!_commandingList.Contains(iCommanding))
      {
        _commandingList.Add(iCommanding);

        iCommanding.CommandStarted += new CommandGlobals.CommandEventHandler(iCommanding_CommandStarted);
        iCommanding.CommandEnded += new CommandGlobals.CommandEventHandler(iCommanding_CommandEnded);
      };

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

    private void iCommanding_CommandEnded(object sender, EventArgs iEventArgs)
    {
      // No count is kept: the first tracked command to end restores the default cursor, even while
      // another is still running.
      Cursor.Current = Cursors.Default;
    }

    private void iCommanding_CommandStarted(object sender, EventArgs iEventArgs)
    {
      // Set on every start, so nested starts simply leave the wait cursor in place.
      Cursor.Current = Cursors.WaitCursor;
    }


    #endregion Trace
  }
}
