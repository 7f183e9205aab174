/*
 * Offers a context-menu command that flips the cleaned flag of the data provider behind the first
 * selected view. UpdateVisibleState enables and shows it only when a first view with a model
 * object exists. ExecuteCommand resolves that object to a data provider and inverts its Cleaned
 * value.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandCleanseWorkbook : CoCommandBase
  {
    #region Constructors
    public CrCommandCleanseWorkbook(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
    {
    }

    public CrCommandCleanseWorkbook(CoCommandBase iCommand)
        : base(iCommand)
    {
    }
    #endregion Constructors

    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.cleanseWorkbook",
        -1,
        CoLanguageOptions.GetLocalizedText("cmd.CleanWorkbook", "Clean Workbook / Presentation"));
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = true;
      Visible = true;
      Enabled = true;
      IsUndoable = false;
    }

    public override void UpdateVisibleState(common.commands.CoCommandContext iCommandContext)
    {
      // Both stay false when the context, its first view or that view's model object is missing.
      bool isEnabled = false, isVisible = false;
      if (iCommandContext != null)
      {
        if (iCommandContext.FirstView != null)
        {
          if (iCommandContext.FirstView.ModelObject != null)
          {
            isVisible = true;
            isEnabled = true;
          }
        }
      }
      Enabled = isEnabled;
      VisibleInContextMenu = isVisible;
    }

    protected override bool ExecuteCommand()
    {
      bool result = true;
      ICrDataProvider dataProvider =
          CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
      if (dataProvider != null)
      {
        // This is a toggle, not a set: running the command twice returns the provider to its
        // starting state. A model object with no data provider is left alone, and the command
        // still reports success.
        dataProvider.Cleaned.BoolValue = !dataProvider.Cleaned.BoolValue;
      }
      return result;
    }
  }
}
