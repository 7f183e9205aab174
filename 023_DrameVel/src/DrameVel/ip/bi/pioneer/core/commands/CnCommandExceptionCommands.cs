/*
 * Pairs the conditional formatting (exception) entries of the current query view with three
 * sub-commands: edit, delete and activate. UpdateVisibleState rebuilds both lists. ExecuteCommand
 * takes the exception at IndexValue and the sub-command at IndexCommand, which SetParameters
 * supplies. It clones that sub-command for the context and runs the clone through the command
 * processor with the exception's index. Undo and Redo forward to the clone kept in mCommand.
 * Enabled changes of the activate sub-command are raised again as this command's own change event.
 */
using System;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CnCommandExceptionCommands : CoCommandValueListCommandListBase
  {
    /// <summary>
    /// Holds the clone of the last sub-command that was picked; Undo and Redo act on it. It is
    /// replaced on each run that finds a command entry.
    /// </summary>
    private CoCommandBase mCommand;
    /// <summary>
    /// Zusätzliche, nicht serialisierbare Variablen initialisieren.
    /// </summary>
    protected override void Init()
    {
      var t = CoLanguageOptions.GetLocalizedText(
        "cmd.ExceptionCommands",
        "Conditional Formatting");

      Init(
         "dramevel.ip.bi.pioneer.core.command.ExceptionCommands",
         -1,
        t);
    }

    /// <summary>
    ///  Standardinitialsierung für Command-Objekte
    /// </summary>
    /// <param name="iName"></param>
    /// <param name="iIconId"></param>
    /// <param name="iText"></param>
    protected override void Init(string iName, Int32 iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      this.Visible = true;
      this.IsUndoable = true;
      // This command is flagged as not changing; the change is made by the sub-command it runs.
      this.IsChanging = false;
      this.IsContextDependent = true;
    }
    public CnCommandExceptionCommands(CoCommandProcessor iCommandProcessor) :
      base(iCommandProcessor)
    {
    }
    public CnCommandExceptionCommands(CoCommandBase iCommand) :
      base(iCommand)
    {
    }

    protected override Boolean ExecuteCommand()
    {
      CoCommandValue value = null;
      IQvException iqvException = null;
      CoCommandValue commandValue = null;
      CoCommandBase command = null;
      if ((null != this.CommandContext) &&
          (null != this.CommandContext.FirstView) &&
          (null != this.CommandContext.FirstView.ModelObject) &&
          (null != CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject)) &&
          (Values.Count > IndexValue) &&
          (this.Commands.Count > IndexCommand))
      {
        value = Values[IndexValue];
        if ((null != value) && (value.Tag is IQvException))
        {
          iqvException = (IQvException)value.Tag;
        }

        commandValue = Commands[IndexCommand];
        if ((null != commandValue) && (commandValue.Tag is CoCommandBase))
        {
          command = (CoCommandBase)commandValue.Tag;
          // The clone, bound to this context, is the instance that runs and that Undo and Redo use
          // later.
          mCommand = command.Clone(this.CommandContext);
        }


        if ((null != iqvException) &&
            (null != mCommand))
        {
          // The sub-command receives only the index of the exception, not the exception object.
          CoCommandValueListBaseParameters parameters = new CoCommandValueListBaseParameters(IndexValue);
          // The forcing flag is raised only around this one call and is cleared afterwards.
          mCommand.IsForcingExecution = true;
          CommandProcessor.DoExecuteCommand(mCommand, parameters);
          mCommand.IsForcingExecution = false;
        }
      }
      // Returns true even when no sub-command ran.
      return true;
    }

    public override Boolean Undo()
    {
      Boolean undoPossible = false;
      if (mCommand != null)
      {
        undoPossible = mCommand.Undo();
      }
      return undoPossible;
    }

    public override Boolean Redo()
    {
      Boolean redoPossible = false;
      if (mCommand != null)
      {
        redoPossible = mCommand.Redo();
      }
      return redoPossible;
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      Boolean isOn = false;
      if ((null != iCommandContext) &&
          (null != iCommandContext.FirstView) &&
          (null != iCommandContext.FirstView.ModelObject))
      {
        var crQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
        // Needs both the wrapper and its underlying query view.
        if ((null != crQueryView) && (null != crQueryView.QueryView))
        {
          CreateCommandList();
          CreateValueList(crQueryView.QueryView);
          isOn = true;
        }
      }
      Enabled = isOn;
      // The command stays in the context menu even when it is disabled.
      VisibleInContextMenu = true;
      // When the command is off, the stale exception entries are dropped and listeners are told.
      if (isOn == false)
      {
        Values.Clear();
        OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Enabled));
      }
    }

    protected void CreateValueList(IQueryView iQueryView)
    {
      if (null != iQueryView)
      {
        // The change event fires only when the count differs. For example, three exceptions
        // replaced by three others raise no event.
        var previousValuesCount = Values.Count;

        Values.Clear();

        IModifiableList iqvExceptions = null;
        java.util.Iterator iqvExceptionsIterator = null;
        IQvException iqvException = null;

        CoCommandValue value = null;

        iqvExceptions = iQueryView.getExceptions();
        if (null != iqvExceptions)
        {
          iqvExceptionsIterator = iqvExceptions.iterator();
          if (null != iqvExceptionsIterator)
          {
            while (iqvExceptionsIterator.hasNext())
            {
              iqvException = (IQvException)iqvExceptionsIterator.next();
              // The label is the exception text, with no fallback when it is empty.
              value = new CoCommandValue(iqvException.getText(), iqvException);
              Values.Add(value);
            }
          }
        }

        if (Values.Count != previousValuesCount)
          OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Enabled));
      }
    }

    protected override void CreateCommandList()
    {
      // The handler is removed before the list is cleared, so repeated rebuilds do not stack
      // subscriptions on the activate command.
      foreach (var existingValue in Commands)
      {
        var cmd = existingValue.Tag as CnCommandExceptionActivate;
        if (cmd != null)
          cmd.CommandChanged -= new CommandChangedEventHandler(CommandActivateChanged);
      }

      Commands.Clear();
      CoCommandBase command = null;
      CoCommandValue commandValue = null;

      // The order is Edit, Delete, Activate, so IndexCommand 0, 1 and 2 select them in that order.
      command = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.ExceptionEdit");
      commandValue = new CoCommandValue(command.Name, command.Text, command, true);
      Commands.Add(commandValue);

      command = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.ExceptionDelete");
      commandValue = new CoCommandValue(command.Name, command.Text, command, true);
      Commands.Add(commandValue);

      command = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.ExceptionActivate");
      command.CommandChanged += new CommandChangedEventHandler(CommandActivateChanged);
      commandValue = new CoCommandValue(command.Name, command.Text, command, true);
      // Only the activate entry carries the sub-command's icon id.
      commandValue.IconID = command.IconId;
      Commands.Add(commandValue);
    }

    /// <summary>
    /// Handler for the CommandChanged event of the exception activate command
    /// </summary>
    private void CommandActivateChanged(CoCommandBase iSender, CoCommandChangedEventArgs iE)
    {
      // Only Enabled changes are passed on; other flags are ignored.
      if (iE.ChangedProperty == CoeCommandChangedFlags.Enabled)
      {
        OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Enabled));
      }
    }

    public override void SetParameters(CoCommandParameters iParameters)
    {
      CoCommandValueListCommandListBaseParameters parameters = null;
      // Any other parameter type is ignored, and the previous indices are kept.
      if (iParameters is CoCommandValueListCommandListBaseParameters)
      {
        parameters = (CoCommandValueListCommandListBaseParameters)iParameters;
        IndexValue = parameters.IndexValue;
        IndexCommand = parameters.IndexCommand;
      }
    }
  }
}
