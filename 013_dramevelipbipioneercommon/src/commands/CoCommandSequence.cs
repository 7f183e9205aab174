using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  /// A CoCommandSequence object is used to sequence commands. All commands will be executed in the added order.
  /// </summary>
  [Serializable]
  public class CoCommandSequence: CoCommandBase
  {
    //--------------------------------------------------------
    // Overridables section
    //

    #region Overridables section

    /// <summary>
    /// Initializes this command.
    /// </summary>
    protected override void Init()
    {
      // The icon id -1 and the empty text are used as the sequence's own defaults; the Text getter
      // builds a display text from the inner commands when the base text is empty.
      Init("dramevel.ip.bi.pioneer.common.command.Sequence", -1, "");
    }

    /// <summary>
    /// Initializes this command with the specified values.
    /// </summary>
    /// <param name="name">The name of the command.</param>
    /// <param name="iconId">The icon identifier of the command.</param>
    /// <param name="text">The test of the command.</param>
    protected override void Init(string name, int iconId, string text)
    {
      // The base initialisation has to run first, so that Visible and Enabled set here are not
      // overwritten by base defaults.
      base.Init(name, iconId, text);

      Visible = true;
      Enabled = true;
    }

    #endregion Overridables section

    //-----------------------------------------------------------------
    // Attribute declarations
    //

    #region Attribute declarations

    private readonly List<CoCommandBase> _commands = new List<CoCommandBase>();

    #endregion Attribute declarations

    //-----------------------------------------------------------------
    // Public section
    //

    #region Public section

    #region Construction section

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandSequence"/> class.
    /// </summary>
    /// <param name="commandProcessor">The command processor which will execute the command.</param>
    public CoCommandSequence(CoCommandProcessor commandProcessor) : base(commandProcessor)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandSequence"/> class as clone of another command.
    /// </summary>
    /// <param name="command">The other command.</param>
    public CoCommandSequence(CoCommandBase command) : base(command)
    {
    }

    #endregion Construction section

    #region Methods

    /// <summary>
    /// Adds a command to the end of the list of commands to be executed.
    /// </summary>
    /// <param name="command">The command to be added.</param>
    public void AddCommand(CoCommandBase command)
    {
      // A null command is ignored without an error, so callers can pass optional commands without
      // checking them first.
      if (command == null)
      {
        return;
      }
      // A shared command is cloned into this sequence's context, so changing IsInnerCommand below
      // does not alter the shared instance.
      if (command.IsSharedCommand)
      {
        command = command.Clone(CommandContext);
      }

      // Every stored command is flagged as inner, whether it was cloned or not.
      command.IsInnerCommand = true;
      // Duplicates are dropped; each distinct instance runs once. A cloned command is always a new
      // object, so it is always added.
      if (!_commands.Contains(command))
      {
        _commands.Add(command);
      }
    }

    #endregion Methods

    #region Properties

    /// <summary>
    /// Gets a value indicating whether this instance is undoable.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is undoable; otherwise, <c>false</c>.
    /// </value>
    public override bool IsUndoable
    {
      get
      {
        // An empty sequence reports not undoable, because the loop never runs.
        var undoalbe = false;
        foreach (var command in _commands)
        {
          // The sequence is undoable only if every inner command is undoable; the loop stops at
          // the first command that is not.
          undoalbe = command.IsUndoable;
          if (!undoalbe)
          {
            break;
          }
        }

        return undoalbe;
      }
    }

    /// <summary>
    /// Gets or sets the text of the command.
    /// </summary>
    /// <value>
    /// The text of the command.
    /// </value>
    public string TextUndoRedo
    {
      // Returns the base undo/redo display text, not the concatenated Text.
      get 
      {
        return UndoRedoDisplayText;
      }

      set 
      {
        base.TextUndoRedo = value;
      }
    }

    /// <summary>
    /// Gets or sets the text of the command
    /// </summary>
    /// <value>
    ///   The text of the command.
    ///   <para>For composite commands like CoCommandSequence this property concatenates the texts of all commands into a string.</para>
    /// </value>
    public override string Text
    {
      get
      {
        // A text set explicitly takes precedence over the concatenation of the inner texts.
        var text = base.Text;
        if (!String.IsNullOrEmpty(text))
        {
          return text;
        }

        foreach (CoCommandBase command in _commands)
        {
          // Example: inner texts "Cut" and "Paste" give "Cut, Paste, " before the trim below.
          text = text + command.Text + ", ";
        }

        // The trim removes the trailing separator and also any commas or spaces at the end of the
        // last inner text; with no inner commands the result stays null or empty.
        text = text?.TrimEnd(' ', ',');

        return text;
      }
      set => base.Text = value;
    }

    #endregion Properties

    #endregion Public section

    //-----------------------------------------------------------------
    // Protected section
    //

    #region Protected section

    #region Methods

    /// <summary>
    /// Executes the commands one by one in the order specified
    /// </summary>
    /// <returns>
    /// The outcome of executing this command.
    /// </returns>
    protected override bool ExecuteCommand()
    {
      // Without a processor nothing can run; this returns failure rather than throwing.
      if (CommandProcessor == null)
      {
        return false;
      }

      // An empty sequence returns false, because no inner command sets the result.
      var ret = false;

      foreach (var command in _commands)
      {
        // Each inner command goes through the processor, so processor handling applies to every
        // step, not just to the sequence.
        CommandProcessor.DoExecuteCommand(command);
        // The overall result is the last executed command's result, so a sequence reports success
        // only if every command ran and succeeded.
        ret = command.ExecutionResult;

        // If a subcommand wants to do comments or has to clear the message queue, this applies also for
        // a composite command => we only reset it to false in CoCommandManager here to check what really happended.
        IsSyncComments = IsSyncComments || command.IsSyncComments;
        // These flags combine differently. Sync comments is OR, so any single command turns it on.
        // Clearing the message queue is AND, so every command must clear it. The AND only holds if
        // the flag starts true, and commands after a failure are not counted.
        IsClearingMessageQueue = IsClearingMessageQueue && command.IsClearingMessageQueue;

        // if first action fails, skip the rest of actions
        if (!ret)
        {
          // The commands after a failure do not run, and the ones already run are not rolled back
          // here.
          break;
        }
      }

      return ret;
    }
    /// <summary>
    /// Undoes all commands one by one in the list in an inverted manner.
    /// </summary>
    /// <returns>
    /// The outcome of executing this method.
    /// </returns>
    public override bool Undo()
    {
      // Undo runs in reverse of execution order, so later changes are undone before the ones they
      // depend on.
      var ret = false;
      for (int i = _commands.Count - 1; i >= 0; i--)
      {
        // The undo stops at the first failure and leaves the earlier commands applied; an empty
        // sequence returns false.
        ret = _commands[i].Undo();
        if (!ret)
        {
          break;
        }
      }

      return ret;
    }
    
    /// <summary>
    /// Redoes all commands one by one in the list in their order.
    /// </summary>
    /// <returns>The outcome of executing this method.</returns>
    public override bool Redo()
    {
      // Redo follows the original order and stops at the first failure; an empty sequence returns
      // false.
      var ret = false;
      foreach( var command in _commands)
      {
        ret = command.Redo();
        if( !ret)
          break;
      }
 
      return ret;
    }

    #endregion Methods

    #region Virtual Methods

    /// <summary>
    /// Updates the visible and enabled states of this command in relation to the specified command context while
    ///   taking into account all commands of this sequence.
    /// </summary>
    /// <param name="commandContext">The command context.</param>
    public override void UpdateVisibleState(CoCommandContext commandContext)
    {
      // With no inner commands the current states are kept unchanged.
      if (_commands.Count <= 0)
        return;

      // Each state is the AND over all inner commands, so one disabled or hidden command disables
      // or hides the whole sequence. The inner states are read as they are and are not refreshed
      // for the given context.
      var enabled = true;
      var visible = true;
      var visibleInContextMenu = true;
      foreach (var command in _commands)
      {
        enabled = enabled && command.Enabled;
        visible = visible && command.Visible;
        visibleInContextMenu = visibleInContextMenu && command.VisibleInContextMenu;
      }

      Enabled = enabled;
      Visible = visible;
      VisibleInContextMenu = visibleInContextMenu;
    }

    #endregion Virtual Methods

    #endregion Protected section
  }
}
