/*
 * Separates the focused characteristic from the master it follows in dimension synchronization.
 * UpdateVisibleState shows and enables the command only for an unlocked dependent, and only when
 * HierarchyOrFlatPresentationOnDependant is false. ExecuteCommand captures the sync state of the
 * dependent's data provider, removes the dependent from its master and drops any transient
 * hierarchy. Undo and Redo replay that captured state and fail until ExecuteCommand has captured
 * it.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.models.DimensionSynchronization;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CnCommandUnsynchronizeDimension : CoCommandBase
  {

    /// <summary>
    /// Null until ExecuteCommand reaches a dependent characteristic; Undo and Redo return false
    /// while it is null.
    /// </summary>
    private CrDimensionSyncStateUndoRedoHelper _dimensionSyncStateUndoRedoHelper;

    #region initialization

    protected override void Init()
    {
      String lText = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.UnsyncDim", "Separate Dimension");
      Init("dramevel.ip.bi.pioneer.core.command.unsyncDimension", -1, lText);
    }

    protected override void Init(String iName, int iIconId, string iText)
    {
      //each derived command has to call this function to set member of base class
      base.Init(iName, iIconId, iText);

      //default : each command has to deal with the visible-flag itself
      Visible = true;

      //after overriding the visibility of a command immediately in ProcessingStartedhandler
      //the visibility of the command were not updated;
      //thus, force updating explicitly
      IsUndoable = true;
      IsChanging = true;
      ForceUpdateCommandState = true;
      IsContextDependent = true;
    }

    #endregion init

    #region pioneer specific constructor

    public CnCommandUnsynchronizeDimension(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
    public CnCommandUnsynchronizeDimension(CoCommandBase iCommand) : base(iCommand) { }
    #endregion

    #region pioneer specific methods

    protected override Boolean ExecuteCommand()
    {
      // Stays false unless the link is actually removed, so a refused call reports that nothing
      // was executed.
      var lCommandExecuted = false;


      if (CommandContext != null && CommandContext.FirstView != null && CommandContext.FirstView.ModelObject != null)
      {
        CrQvCharacteristic lDependentCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);

        // Characteristics that do not follow a master leave the state untouched and return false.
        if (lDependentCharacteristic != null && lDependentCharacteristic.IsDimensionSynchronizationDependent)
        {
          _dimensionSyncStateUndoRedoHelper = lDependentCharacteristic.DataProvider.DimensionSynchronizationState.GetUndoRedoHelper();
          // Captured before the removal so Undo can restore the link; it is captured even if the
          // null check below then stops the removal.
          _dimensionSyncStateUndoRedoHelper.CaptureUndoState();
          CrDimensionSyncCharacteristic lDimensionSync = lDependentCharacteristic.DimensionSynchronizationMaster.CrDimensionSyncCharacteristic;
          // Both the master's and the dependent's sync entries must exist before the link is
          // removed.
          if (lDimensionSync != null && lDependentCharacteristic.CrDimensionSyncCharacteristic != null)
          {
            // The removal goes through the master's entry, which keeps the list of its dependents.
            lDependentCharacteristic.DimensionSynchronizationMaster.CrDimensionSyncCharacteristic.RemoveDependent(lDependentCharacteristic);

            // remove any transient hierarchy (used to determine hierarchy appearance in text box)
            if (lDependentCharacteristic.Characteristic.isHierarchyAssigned())
            {
              var lHierarchy = lDependentCharacteristic.Characteristic.getHierarchy();
              if (lHierarchy != null && lHierarchy.isTransient())
              {
                lDependentCharacteristic.Characteristic.setHierarchy(null);
              }
            }

            // The undo text names the master characteristic, taken from its sync entry, not the
            // separated dependent.
            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.UnsyncDimUndo", "Separate Dimension {0}", lDimensionSync.CrQvCharacteristic.Text);
            lCommandExecuted = true;
          }
        }
      }
      return lCommandExecuted;
    }


    public override bool Undo()
    {
      // Returns true once the captured state has been replayed.
      if (_dimensionSyncStateUndoRedoHelper != null)
      {
        _dimensionSyncStateUndoRedoHelper.Undo();
        return true;
      }
      return false;
    }

    public override bool Redo()
    {
      if (_dimensionSyncStateUndoRedoHelper != null)
      {
        _dimensionSyncStateUndoRedoHelper.Redo();
        return true;
      }
      return false;
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      var lVisible = false;

      // A missing view or model object, or a true result from
      // HierarchyOrFlatPresentationOnDependant, keeps the command hidden.
      if (iCommandContext?.FirstView?.ModelObject != null && !CrDimensionSyncHelper.HierarchyOrFlatPresentationOnDependant(iCommandContext))
      {
        CrQvCharacteristic lDependentCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);

        // Locked dependents cannot be separated, so the command stays hidden for them.
        if (lDependentCharacteristic != null && lDependentCharacteristic.IsDimensionSynchronizationDependent && !lDependentCharacteristic.CrDimensionSyncCharacteristic.IsLocked )
        {
          lVisible = true;
        }
      }
      // Enabled, Visible and VisibleInContextMenu always take the same value.
      Enabled = lVisible;
      Visible = this.Enabled;
      VisibleInContextMenu = this.Enabled;
    }
    #endregion
  }
}
