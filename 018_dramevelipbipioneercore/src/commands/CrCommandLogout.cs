using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
  /// <summary>
  /// Closes the connection of the selected data source's system; not undoable.
  /// </summary>
  [Serializable]
  public class CrCommandLogout : CoCommandBase
  {

    /// <summary>
    /// Creates a new instance of the <code>CrCommandLogout</code> class.
    /// </summary>
    /// <param name="iCommandProcessor">the corresponding command processor.</param>
    public CrCommandLogout(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    {
    }

    protected override void Init()
    {
      var text = "Logout";
      Init("dramevel.ip.bi.pioneer.core.command.logout", 225, text);
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);

      IsContextDependent = true;
      IsChanging = true;
      IsUndoable = false;
      Visible = true;
      VisibleInContextMenu = false;
      IsSyncComments = true;
      IsTransferringPlanValues = true;
    }

    /// <summary>
    /// This function will be called by the command framework if the command execution should be performed.
    /// </summary>
    /// <returns><b>true</b> if the command was successfully executed.
    /// <b>false</b> if the command execution failed.</returns>
    protected override bool ExecuteCommand()
    {
      // Always reports success, even when nothing was online to close.
      var bSuccess = true;

      var DataProvider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
      if (DataProvider != null && !DataProvider.IsOffline())
      {
        DataProvider.ModelApplication.CloseConnection(DataProvider.DataSourceInfo.SystemInfo.Alias);
        // Undo history is cleared because steps recorded against the closed connection cannot be
        // replayed.
        CommandProcessor.ClearUndoRedoStack();
      }

      return bSuccess;
    }

    /// <summary>
    /// Update the visible state of the command based on the given command context.
    /// </summary>
    /// <param name="iCommandContext">the command context.</param>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {

      // Assumes a first view; a context without one throws here.
      var nbdp = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
      var editable = (nbdp != null && !nbdp.IsOffline());

      Enabled = editable;
    }

  }
}
