/*
 * A ribbon value list offers two ways to open a presentation and runs the entry the user picks.
 * Each entry carries the name of another command in its ID. ExecuteCommand looks up that command,
 * clones it with the main processor's context, forces execution and returns its ExecutionResult.
 * Visibility depends only on the session's preferred platform.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
  /// <summary>
  /// Command to open a presentation in the open-Button
  /// </summary>
  [Serializable]
  public class PaCommandValueListOpenPresentation : CoCommandValueListBase
  {
    #region init

    /// <summary>
    /// init the command
    /// </summary>
    protected override void Init()
    {
      Init(CoSharedConstants.COMMAND_OPEN_PRESENTATION, -1,
      CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres", "Open Presentation"));
    }

    /// <summary>
    /// init the command
    /// </summary>
    protected override void Init(String name, int iconId, String text)
    {
      // Marks the command as changing and as opening or saving a document, not context dependent
      // and not undoable, then fills the value list.
      base.Init(name, iconId, text);
      
      IsContextDependent = false;
      Visible = true;
      Enabled = true;
      IsChanging = true;
      IsUndoable = false;
      IsOpeningOrSavingDocument = true;
      
      // Builds the entries during initialization so they exist before the first selection.
      CreateOpenFromList();
    }

    #endregion

    public PaCommandValueListOpenPresentation(CoCommandProcessor commandProcessor) : base(commandProcessor) { }
    public PaCommandValueListOpenPresentation(CoCommandBase command) : base(command) { }

    /// <summary>
    /// Update the boolean values
    /// </summary>
    public override void UpdateVisibleState()
    {
      // Enabled and visible only when the preferred platform is BIP; in every other case both are
      // cleared.
      if (PaSession.Instance.PreferredPlatform == PlatformTypes.BIP
        || PaSession.Instance.PreferredPlatform == PlatformTypes.BIP
        || PaSession.Instance.PreferredPlatform == PlatformTypes.BIP)
      {
        Enabled = true;
        Visible = true;
        return;
      }
      Enabled = false;
      Visible = false;
    }


    /// <summary>
    /// Executes the command
    /// </summary>
    protected override bool ExecuteCommand()
    {
      try
      {
        // Index selects the entry whose ID names the command to run; an Index outside the list
        // throws and ends in the catch, which reports the exception as an error message.
        string cmdName = Values[Index].ID;
        // The command is looked up on the session processor but cloned with the main processor's
        // context and executed on the main processor.
        CoCommandBase newCmd = PaSession.Instance.CommandProcessor.GetCommand(cmdName).Clone(PaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
        if (newCmd != null)
        {
          // Forced execution is set on the clone only, so the registered command keeps its own
          // setting.
          newCmd.IsForcingExecution = true;
          PaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(newCmd);
		  return newCmd.ExecutionResult;
        }
      }
      catch (Exception e)
      {
        PaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e));
      }
      return false;
    }

    /// <summary>
    /// Creates the command valuelist
    /// </summary>
    private void CreateOpenFromList()
    {
      // Clearing first keeps repeated initialization from duplicating entries; the order of adding
      // sets the index, with 0 for the BI platform document command and 1 for the Tlogo command.
      Values.Clear();

      CoCommandValue cmdVal = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.openBoe", "Open from SAP BusinessObjects BI Platform"))
      {
        ID = "dramevel.ip.bi.pioneer.powerpoint.commands.openPptDocument",
        ToolTip = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres.sti", "Open Presentation from SAP BusinessObjects BI Platform"),
        IconID = 196
  };

      Values.Add(cmdVal);
      
      cmdVal = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.xl.os.openTlogo", "SAP Business Warehouse"))
      {
          ID = "dramevel.ip.bi.pioneer.core.command.openTlogo",
          ToolTip = CoLanguageOptions.GetLocalizedText("cmd.xl.os.Ppt.openTlogo.sTip", "Open a presentation from the SAP Business Warehouse platform."),
          IconID = 197
      };

      Values.Add(cmdVal);
    }
  }
}
