/*
 * Changes a grid's new line validation mode through the multi-property-change base class. Its
 * target models and source properties are not filled here and must already be set when
 * ExecuteCommand runs. The only extra behavior is that the command marks itself non-undoable when
 * the requested value equals the current one. Init turns off comment sync, plan value transfer and
 * invalidation of new line content for this change.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandSetNewLineValidationMode : CrCommandMultiPropertyChange
  {
    public CrCommandSetNewLineValidationMode(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    {
    }

    protected override void Init()
    {
      string label = CoLanguageOptions.GetLocalizedText("lbl.NewLineValidationMode", "Planning: New line validation");
      Init("dramevel.ip.bi.pioneer.core.command.setNewLineValidationMode", -1, label);
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = true;
      IsChanging = true;
      IsUndoable = true;
      Visible = true;
      VisibleInContextMenu = false;
      base.IsSyncComments = false;
      this.IsTransferringPlanValues = false;
      this.IsInvalidatingNewLinesContent = false;
    }

    protected override bool ExecuteCommand()
    {
      // The comparison runs only for exactly one CrModelItemGrid target paired with one
      // NewLineCheckMode property. Every other setup passes straight to the base unchanged.
      if (mTargetModels != null && mTargetModels.Count == 1 && mSourceProperties != null && mSourceProperties.Count == 1 &&
          mSourceProperties[0].Name.Equals("NewLineCheckMode") && (mTargetModels[0] is CrModelItemGrid))
      {
        CoPropertyBase newValue = mSourceProperties[0];

        CrModelItemGrid modelItemGrid = mTargetModels[0] as CrModelItemGrid;
        CoPropertyBase oldValue = CoSession.Instance.PropertyHelper.GetProperty(modelItemGrid, newValue.Name);
        // Example: if the grid's mode already equals the new value, IsUndoable becomes false, but
        // the base command still executes.
        if (oldValue != null && oldValue.Value.Equals(newValue.Value))
        {
          IsUndoable = false;
        }
      }

      return base.ExecuteCommand();
    }
  }
}
