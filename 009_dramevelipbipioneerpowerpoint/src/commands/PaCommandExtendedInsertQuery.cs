/*
 * Two smart-paste commands for PowerPoint, one producing a chart and one a table, extend the
 * shared smart-paste command with a second step. After the inherited ExecuteCommand succeeds, each
 * clones an insert-query command and passes it the inherited data source info. It then runs the
 * clone through the session command processor and takes the clone's ExecutionResult as its own
 * result. Every failure after the presentation check shows the same localized error message. Undo
 * and Redo forward to the stored clone, so they depend on ExecuteCommand having reached the clone
 * step.
 */
using System;
using DrameVel.Cof.Interfaces.Plugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.commands

{
  /// <summary>
    /// PowerPoint SmartPaste Chart
    /// </summary>
  [Serializable]
  public class PaCommandSmartPasteChart : CrCommandSmartPaste
  {
    protected override void Init()
    {
      Init(
        CoSharedConstants.COMMAND_SMART_PASTE_CHART, -1,
        CoLanguageOptions.GetLocalizedText("cmd.smartPaste.chart", "Smart Paste as Chart"));
    }

    /// <summary>
    /// Runs the base initialization, then marks the command as context dependent, visible, enabled
    /// and undoable.
    /// </summary>
    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = true;
      Visible = true;
      Enabled = true;
      IsUndoable = true;
    }

    /// <summary>
    /// Holds the chart insert command cloned by the last ExecuteCommand run, which Undo and Redo
    /// forward to.
    /// </summary>
    protected PaCommandInsertQueryChart _subCmd;
    public PaCommandSmartPasteChart(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    {
    }
    public PaCommandSmartPasteChart(CoCommandBase iCommand)
      : base(iCommand)
    {
    }
    /// <summary>
    /// Update the visible and enabled state, check that the correct Workbook is available
    /// </summary>
    /// <param name="iCommandContext"></param>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      // Starts disabled and stays disabled when there is no context, no first view or only the
      // empty placeholder view; in every other case the base class decides.
      Enabled = false;
      // hacky
      if (iCommandContext == null || iCommandContext.FirstView == null)
      {
        return;
      }
      if (iCommandContext.FirstView is PaEmptyContextEntry)
      {
        return;
      }

      base.UpdateVisibleState(iCommandContext);
    }

    /// <summary>
    /// execute the actions
    /// </summary>
    override protected bool ExecuteCommand()
    {
      // Without an active presentation the command returns false without showing the failure
      // message, unlike the later failure paths.
      if (PaSession.Instance.PptApplication.ActivePresentation == null)
      { // no controller available
        return false;
      }

      // The inherited smart-paste step runs first; if it reports false, no subcommand is cloned
      // and the user gets the failure message.
      bool doit = base.ExecuteCommand();
      if (!doit)
      {
        ShowPasteFailedMessage();
        return false;
      }

      try
      {
        // The explicit cast throws InvalidCastException if the registered command has another
        // type, and the catch below turns that into a normal failure.
        _subCmd = (PaCommandInsertQueryChart)PaSession.Instance.CommandProcessor.GetCommandClone(PaConstants.COMMAND_INSERT_QUERY_CHART);
        _subCmd.DataSourceInfo = _dsInfo;
        _subCmd.ChartProperties = _chartParams;
        _subCmd.GridSettings = "";
        _subCmd.CopyChartFromClipboard = false;

        // The processor call returns nothing used here, so success is read from the subcommand's
        // ExecutionResult afterwards.
        PaSession.Instance.CommandProcessor.DoExecuteCommand(_subCmd);
        doit = _subCmd.ExecutionResult;
      }
      catch (Exception e)
      {
        // Only the exception message is logged, without stack trace; the exception is swallowed
        // and handled like a failed paste.
        CoLogger.Write(e.Message, CoLogger.Severity.Error, null);
        doit = false;
      }

      if (!doit)
      {
        ShowPasteFailedMessage();
        return false;
      }

      return doit;

    }

    // Pop up error message
    private void ShowPasteFailedMessage()
    {
      // Looks up the text on each call, with an English fallback, and queues it on the session
      // messenger as an error.
      string pasteFailedMessage = CoLanguageOptions.GetLocalizedText(
        "msg.smartPastePpt.failed",
        "Unable to perform smart paste. Please repeat the copy step and try again. " +
        "Please also make sure Excel to be open during pasting.");
      CoMessengerConfig msg = new CoMessengerConfig(CoeMessageType.Error, pasteFailedMessage);
      PaSession.Instance.Messenger.Add(msg);
    }

    // Only function if it got executed not canceled
    public override bool Undo()
    {
      // Undoes the insertion done by the stored subcommand.
      return _subCmd.Undo();
    }

    // Only function if it got executed not canceled
    public override bool Redo()
    {
      // Redoes the insertion done by the stored subcommand.
      return _subCmd.Redo();
    }
  }

  /// <summary>
  /// PowerPoint SmartPaste Table
  /// </summary>
  [Serializable]
  public class PaCommandSmartPasteTable : CrCommandSmartPaste
  {
    protected override void Init()
    {
      Init(
        CoSharedConstants.COMMAND_SMART_PASTE_TABLE, -1,
        CoLanguageOptions.GetLocalizedText("cmd.smartPaste.table", "Smart Paste as Table Z"));
    }

    /// <summary>
    /// Same flags as the chart variant: context dependent, visible, enabled and undoable.
    /// </summary>
    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = true;
      Visible = true;
      Enabled = true;
      IsUndoable = true;
    }

    /// <summary>
    /// Table insert command cloned by the last ExecuteCommand run, which Undo and Redo forward to.
    /// </summary>
    protected PaCommandInsertQuery _subCmd;
    public PaCommandSmartPasteTable(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    {
    }
    public PaCommandSmartPasteTable(CoCommandBase iCommand)
      : base(iCommand)
    {
    }
    /// <summary>
    /// Update the visible and enabled state, check that the correct Workbook is available
    /// </summary>
    /// <param name="iCommandContext"></param>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      // Same gating as the chart variant: no context, no first view or the empty placeholder view
      // keep the command disabled.
      Enabled = false;
      // hacky
      if (iCommandContext == null || iCommandContext.FirstView == null)
      {
        return;
      }
      if (iCommandContext.FirstView is PaEmptyContextEntry)
      {
        return;
      }

      base.UpdateVisibleState(iCommandContext);
    }

    /// <summary>
    /// execute the actions
    /// </summary>
    override protected bool ExecuteCommand()
    {
      if (PaSession.Instance.PptApplication.ActivePresentation == null)
      { // no controller available
        return false;
      }

      // The inherited smart-paste step must succeed before the table subcommand is created.
      bool doit = base.ExecuteCommand();
      if (!doit)
      {
        ShowPasteFailedMessage();
        return false;
      }

      try
      {
        // Unlike the chart variant, the command is fetched by its literal name and gets only the
        // data source info and an empty GridSettings, with no chart parameters.
        _subCmd = (PaCommandInsertQuery)PaSession.Instance.CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.insertQuery");
        _subCmd.DataSourceInfo = _dsInfo;
        _subCmd.GridSettings = "";

        PaSession.Instance.CommandProcessor.DoExecuteCommand(_subCmd);
        doit = _subCmd.ExecutionResult;
      }
      catch (Exception e)
      {
        // Logs only the message and reports the failure like a failed paste.
        CoLogger.Write(e.Message, CoLogger.Severity.Error, null);
        doit = false;
      }

      if (!doit)
      {
        ShowPasteFailedMessage();
        return false;
      }

      return doit;
    }

    // Pop up error message
    private void ShowPasteFailedMessage()
    {
      string pasteFailedMessage = CoLanguageOptions.GetLocalizedText(
        "msg.smartPastePpt.failed",
        "Unable to perform smart paste. Please repeat the copy step and try again. " +
        "Please also make sure Excel to be open during pasting.");
      CoMessengerConfig msg = new CoMessengerConfig(CoeMessageType.Error, pasteFailedMessage);
      PaSession.Instance.Messenger.Add(msg);
    }

    // Only function if it got executed not canceled
    public override bool Undo()
    {
      // Undoes through the stored table subcommand.
      return _subCmd.Undo();
    }

    // Only function if it got executed not canceled
    public override bool Redo()
    {
      return _subCmd.Redo();
    }
  }

}
