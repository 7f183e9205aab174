/*
 * Offers, as a value-list command, the characteristics of other data providers that the focused
 * characteristic can be linked to by dimension synchronization, and links or separates the chosen
 * one. UpdateVisibleState rebuilds Values through CreateValueList, which tags each entry with its
 * characteristic and toggles on those already linked as dependents. ExecuteCommand then reads the
 * entry at Index and either separates it (toggled) or adds it as a dependent of the focused
 * characteristic (not toggled). The sync state of the focused characteristic's data provider is
 * captured before any change, so Undo and Redo only work after ExecuteCommand has run.
 * CnCommandFilterMeasureFiltersCols is a separate command that reuses its base and supplies only
 * its own name, texts and the DetailCols assignment.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.DimensionSynchronization;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
  //******************************************************************
  [Serializable]
  public class CnCommandSynchronizeDimension : CoCommandValueListBase
  {

    /// <summary>
    /// Set only on the linking path, just before the selected characteristic becomes dependent;
    /// while it is null, Undo and Redo restore the sync state alone.
    /// </summary>
    private CrUndoQueryViewStateChange _undoQueryViewState;
    /// <summary>
    /// Created on the first CreateValueList call and reused afterwards to find matching
    /// characteristics across data providers.
    /// </summary>
    private CrDimensionSyncHelper _dimensionSyncHelper;
    /// <summary>
    /// Holds the dimension-sync state of the focused characteristic's data provider as it was at
    /// the start of ExecuteCommand; while it is null, Undo and Redo return false.
    /// </summary>
    private CrDimensionSyncStateUndoRedoHelper _dimensionSyncStateUndoRedoHelper;

    #region initialization

    protected override void Init()
    {
      String lText = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.SyncDim", "Link Dimension");
      Init("dramevel.ip.bi.pioneer.core.command.syncDimension", -1, lText);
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

    public CnCommandSynchronizeDimension(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
    public CnCommandSynchronizeDimension(CoCommandBase iCommand) : base(iCommand) { }
    #endregion

    #region pioneer specific methods

    protected override Boolean ExecuteCommand()
    {
      // Without a focused model object nothing is changed, yet the method still refreshes the main
      // processor and returns true.
      if ((CommandContext != null) && (CommandContext.FirstView != null) && (CommandContext.FirstView.ModelObject != null))
      {
        // Index points into the Values list built by CreateValueList, so the entry reflects the
        // links as they were when the list was last built.
        var lCommandValue = Values[Index];
        if (lCommandValue == null)
          return false;
        // Get the selected value
        CrQvCharacteristic lSelectedDimSyncCharacteristic = lCommandValue.Tag as CrQvCharacteristic;
        if (lSelectedDimSyncCharacteristic == null)
          return false;

        CrQvCharacteristic lDependentCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
        _dimensionSyncStateUndoRedoHelper = lDependentCharacteristic.DataProvider.DimensionSynchronizationState.GetUndoRedoHelper();
        // Captured before either branch changes anything, so one undo restores masters and
        // dependents together; it is captured even when the link attempt below is refused.
        _dimensionSyncStateUndoRedoHelper.CaptureUndoState();
        // A toggled entry is one that CreateValueList found among the focused characteristic's
        // dependents, so true means separate and null or false means link.
        if (lCommandValue.ToggleState.HasValue && lCommandValue.ToggleState.Value)
        {
          // Covers the case where the entry is the focused characteristic itself and it already
          // follows a master: it is removed from that master instead.
          if (lSelectedDimSyncCharacteristic.Equals(lDependentCharacteristic) && lDependentCharacteristic.IsDimensionSynchronizationDependent)
          {
            // lDependentCharacteristic is already a dimension dependent of another characteristic, so remove from dependents list of other characteristic
            CrDimensionSyncCharacteristic lDimensionSync = lDependentCharacteristic.CrDimensionSyncCharacteristic;
            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.UnsyncDimUndo", "Separate Dimension {0}", lDependentCharacteristic.Text);
            // The master is found by its data provider alias and characteristic name; if the
            // provider is missing, no link is removed, but the toggle is still reset and true is
            // returned.
            ICrDataProvider lDataProvider = lDimensionSync.DataProviderManager.GetDataProvider(lDimensionSync.Master.DataProviderAlias);
            if (lDataProvider != null)
            {
              CrDimensionSyncCharacteristic lMasterCharacteristic = lDataProvider.DimensionSynchronizationState.GetCharacteristic(lDimensionSync.Master.CharacteristicName);
              lMasterCharacteristic.RemoveDependent(lDependentCharacteristic);
            }
          }
          else
          {
            // lDependentCharacteristic is master of another charcateristic
            // Set CrDimensionSyncCharacteristic from lSelectedDimSyncCharacteristic to null.
            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.UnsyncDimUndo", "Separate Dimension {0}", lSelectedDimSyncCharacteristic.Text);
            // The selected characteristic's master is cleared before it is dropped from the
            // focused characteristic's dependents, so neither side keeps the link.
            lSelectedDimSyncCharacteristic.SetDimensionSynchronizationMaster(null);
            // Is root node of a dimension-synced characteristic?
            lDependentCharacteristic.CrDimensionSyncCharacteristic.RemoveDependent(lSelectedDimSyncCharacteristic);

            // remove any transient hierarchy (used to determine hierarchy appearance in text box)
            if (lSelectedDimSyncCharacteristic.Characteristic.isHierarchyAssigned())
            {
              var lHierarchy = lSelectedDimSyncCharacteristic.Characteristic.getHierarchy();
              if (lHierarchy != null && lHierarchy.isTransient())
              {
                lSelectedDimSyncCharacteristic.Characteristic.setHierarchy(null);
              }
            }
          }

          // Has to be set to false to show false in dialog when it is closed and opened without having a command executed.
          lCommandValue.ToggleState = false;
        }
        else
        {
          // Linking a characteristic to itself or to one in its own data provider is refused; for
          // example, two characteristics of one data provider return false and nothing is linked.
          if (lSelectedDimSyncCharacteristic == lDependentCharacteristic || lSelectedDimSyncCharacteristic.DataProvider == lDependentCharacteristic.DataProvider)
            return false;

          // The selected characteristic's query view state is recorded before it becomes
          // dependent, so Undo and Redo can restore it alongside the sync state.
          _undoQueryViewState = CrUndoQueryViewStateChange.CreateFromReferenceKey(lSelectedDimSyncCharacteristic.RefKey);
          _undoQueryViewState.CaptureState();
          TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.SyncDimUndo", "Link Dimension {0}", lDependentCharacteristic.Text);
          // The selected characteristic joins the dependents of the focused one, which serves as
          // master of the link.
          lDependentCharacteristic.CrDimensionSyncCharacteristic.AddDependent(lSelectedDimSyncCharacteristic);
          // Has to be set to true to show true in dialog when it is closed and opened without having a command executed.
          lCommandValue.ToggleState = true;
        }
      }

      // When the command ran on a processor other than the main one, the main processor's command
      // states are refreshed as well, so its commands reflect the changed links.
      CoCommandProcessor lMainProcessor = CrSession.Instance.CommandManager.MainCommandProcessor;
      if (!ReferenceEquals(CommandProcessor, lMainProcessor))
        lMainProcessor.UpdateAllCommandStates(true, lMainProcessor.CommandContext);

      return true;
    }


    public override bool Undo()
    {
      // Undo needs the sync state captured by ExecuteCommand; the query view state is restored
      // only when the linking path recorded it, otherwise the result is true.
      if (_dimensionSyncStateUndoRedoHelper != null)
      {
        _dimensionSyncStateUndoRedoHelper.Undo();
        return _undoQueryViewState == null || _undoQueryViewState.Undo();
      }
      return false;
    }

    public override bool Redo()
    {
      // Mirrors Undo: the sync state is replayed first, then the query view state if the linking
      // path recorded one.
      if (_dimensionSyncStateUndoRedoHelper != null)
      {
        _dimensionSyncStateUndoRedoHelper.Redo();
        return _undoQueryViewState == null || _undoQueryViewState.Redo();
      }
      return false;
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      Boolean lVisible = false;
      // The list is built only when a model object is focused and
      // HierarchyOrFlatPresentationOnDependant is false; otherwise the command is hidden and
      // Values is left untouched.
      if ((iCommandContext != null) &&
          (iCommandContext.FirstView != null) &&
          (iCommandContext.FirstView.ModelObject != null) &&
        (!CrDimensionSyncHelper.HierarchyOrFlatPresentationOnDependant(iCommandContext)))
      {
        CreateValueList(iCommandContext);
        // An empty list, for example when no other ready data provider has a free matching
        // characteristic, hides and disables the command.
        if (Values.Count > 0)
          lVisible = true;
      }
      // Enabled, Visible and VisibleInContextMenu always share one value.
      Enabled = lVisible;
      Visible = this.Enabled;
      VisibleInContextMenu = this.Enabled;
    }

    private void CreateValueList(CoCommandContext iCommandContext)
    {
      // The list is rebuilt from scratch each time, so toggle states follow the current links
      // rather than earlier executions.
      Values.Clear();

      if (_dimensionSyncHelper == null)
        _dimensionSyncHelper = new CrDimensionSyncHelper();

      ICrDataProvider lDB1 = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
      CrQvCharacteristic lSourceCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
      // A characteristic that already follows a master, or whose sync entry is locked, gets an
      // empty list.
      if (lSourceCharacteristic != null && !lSourceCharacteristic.IsDimensionSynchronizationDependent && !lSourceCharacteristic.CrDimensionSyncCharacteristic.IsLocked)
      {
        // 1. Find all possible characteristics for the master candidate
        foreach (ICrDataProvider lDB2 in lDB1.DataProviderManager)
        {
          // Skips the focused characteristic's own data provider, compared by key reference, and
          // any provider whose query view is not ready.
          if (!ReferenceEquals(lDB2.Key, lDB1.Key) && lDB2.IsQueryViewReady())
          {
            CrQvCharacteristic lMatchingCharacteristic = _dimensionSyncHelper.GetMatchingCharacteristic(lSourceCharacteristic, lDB2);
            // Only free candidates are offered: they must support selection state, be neither
            // master nor dependent, and not be locked.
            if (lMatchingCharacteristic != null && lMatchingCharacteristic.Characteristic != null && lMatchingCharacteristic.Characteristic.supportsSelectionState()
              && !lMatchingCharacteristic.IsDimensionSynchronizationMaster && !lMatchingCharacteristic.IsDimensionSynchronizationDependent && !lMatchingCharacteristic.CrDimensionSyncCharacteristic.IsLocked)
            {
              String lRefString = lMatchingCharacteristic.Text;
              // The characteristic is stored as Tag, which ExecuteCommand reads back to know what
              // to link or separate.
              CoCommandValue lValue = new CoCommandValue(lMatchingCharacteristic.Name, CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.SyncDimValue", "To {0} of {1}", lRefString, lDB2.Key), lMatchingCharacteristic, true);
              Values.Add(lValue);
            }
          }
        }

        // 2. Find all possible characteristics for the dependents list
        foreach (CrQvCharacteristic lDependentCharacteristic in lSourceCharacteristic.DimensionSynchronizationDependents)
        {
          // Locked dependents are left out, so they cannot be separated through this list.
          if (!lDependentCharacteristic.CrDimensionSyncCharacteristic.IsLocked)
          {
            bool lFound = false;
            foreach (CoCommandValue lValue in Values)
            {
              // An existing entry for the same characteristic is toggled instead of being added
              // twice.
              if (Equals(lValue.Tag, lDependentCharacteristic))
              {
                lValue.ToggleState = true;
                lFound = true;
                break;
              }
            }
            if (!lFound)
            {
              String lRefString = lDependentCharacteristic.Text;
              // Dependents not already offered as candidates are added as toggled entries,
              // labelled with their own data provider key.
              CoCommandValue lValue = new CoCommandValue(lDependentCharacteristic.Name, CoLanguageOptions.GetLocalizedText("cmd.DimensionSync.SyncDimValue", "To {0} of {1}", lRefString, lDependentCharacteristic.DataProvider.Key), lDependentCharacteristic, true);
              lValue.ToggleState = true;
              Values.Add(lValue);
            }
          }
        }
      }
      // Listeners are told that the value list changed, so anything showing the entries can
      // refresh.
      OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
    }
    #endregion
  }




  //******************************************************************

  /// <summary>
  /// Filters by measures for the most detailed characteristic on columns
  /// </summary>
  [Serializable]
  public class CnCommandFilterMeasureFiltersCols : CnCommandFilterMeasureFilters
  {

    #region initialization

    /// <summary>
    /// Separate initialization of one command into 3 methods is necessary
    /// in order to achieve a "true" virtual function chain. Constructors
    /// can only call the constructor of its ancestor but not some non
    /// virtual method of its ancestor
    /// </summary>
    protected override void Init()
    {
      String lText = CoLanguageOptions.GetLocalizedText("cmd.FilterMeasureFilters", "Edit...");
      Init("dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersCols", -1, lText);
    }
    #endregion init

    #region pioneer specific constructor

    public CnCommandFilterMeasureFiltersCols(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
    public CnCommandFilterMeasureFiltersCols(CoCommandBase iCommand) : base(iCommand) { }

    #endregion

    #region public properties

    public override string UndoRedoDisplayText => CoLanguageOptions.GetLocalizedText("cmd.FilterMeasureFiltersColsUndo", "Filter By Measures for most detailed on columns");

    /// <summary>
    /// Apart from its name and texts, this override is the only thing that sets the command apart
    /// from its base.
    /// </summary>
    protected override CreCharacteristicAssignment CharacteristicAssignment => CreCharacteristicAssignment.DetailCols;

    #endregion


  }
}
