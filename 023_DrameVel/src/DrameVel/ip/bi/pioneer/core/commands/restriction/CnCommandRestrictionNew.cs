/*
 * A command that adds a restriction to the single structure selected in a query view.
 * ExecuteCommand resolves the structure member in the same way UpdateVisibleState does. It then
 * captures the query view state for undo, builds a CrRestriction pre-filled with dimension
 * selections taken from the selected cells and headers, and shows the restriction editor. When the
 * dialog is confirmed, the restriction is synchronised to the backend, added to the structure's
 * selection state if automatic insert is allowed, and the view is redisplayed. Undo and Redo
 * replay the captured state and redisplay only on success.
 */
namespace dramevel.ip.bi.pioneer.core.commands.restriction
{
  // Using Statements

  using System;
  using System.Windows.Forms;

  using DrameVel.Cof.Interfaces.Logging;
  using DrameVel.Cof.Interfaces.Profiling;

  using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
  using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
  using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;
  using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
  using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
  using dramevel.ip.bi.bics.dataaccess.@base.constants;
  using dramevel.ip.bi.pioneer.common.commands;
  using dramevel.ip.bi.pioneer.common.models;
  using dramevel.ip.bi.pioneer.common.statistic;
  using dramevel.ip.bi.pioneer.common.utils;
  using dramevel.ip.bi.pioneer.common.views;
  using dramevel.ip.bi.pioneer.controls.main;
  using dramevel.ip.bi.pioneer.controls.restriction;
  using dramevel.ip.bi.pioneer.core.main;
  using dramevel.ip.bi.pioneer.core.models;
  using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
  using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
  using dramevel.ip.bi.pioneer.core.models.restrictions;
  using dramevel.ip.bi.pioneer.core.statistic;
  using dramevel.ip.bi.pioneer.core.utils;

  // End of Using Statements
  [Serializable]
  public class CnCommandRestrictionNew : CoCommandBase, ICrUndoByQueryViewStateXML
  {
    #region Constructors and Destructor

    public CnCommandRestrictionNew(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    {
    }

    public CnCommandRestrictionNew(CoCommandBase iCommand)
      : base(iCommand)
    {
    }

    #endregion

    #region Methods

    protected override void Init()
    {
      // The second argument is the fallback text used when no localization exists; -1 is passed as
      // the icon id.
      String lText = CoLanguageOptions.GetLocalizedText("cmd.RestrictionNew", "Add Restriction...");
      Init("dramevel.ip.bi.pioneer.core.command.RestrictionNew", -1, lText);
    }

    protected override void Init(String iName, int iIconId, String iText)
    {
      base.Init(iName, iIconId, iText);

      Visible = true;

      // Marks the command as undoable and state-changing; ExecuteCommand clears IsUndoable again
      // when the dialog is cancelled.
      IsUndoable = true;
      IsChanging = true;
      IsContextDependent = true;
      IsSyncComments = true;
      IsTransferringPlanValues = true;
    }

    public override string UndoRedoDisplayText
    {
      get
      {
        // {0} is filled from TextUndoRedo, which ExecuteCommand sets from the restriction text
        // after the dialog closes.
        return CoLanguageOptions.GetLocalizedText("cmd.NewRestrictionUndo", "Add Restriction '{0}'", TextUndoRedo);
      }
    }

    /// <summary>
    /// Returns true only when the dialog is confirmed and SynchWithBICS produces a restriction.
    /// </summary>
    protected override bool ExecuteCommand()
    {
      bool lIsHandled =
        false;
      // Yields null unless exactly one view is selected and it resolves to a structure member that
      // supports new restrictions.
      IQvStructureMember lInfoObjectMember =
        GetBaseStructureMemberFromContext(CommandContext);
      if (lInfoObjectMember == null)
      {
        return false;
      }
      CrQueryView lQueryViewModel =
        CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject);
      // The state is captured before the restriction is built, so Undo restores the view as it was
      // before this command.
      mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lQueryViewModel.RefKey);
      mUndoQueryViewStateChange.CaptureState();

      CrCharacteristicMember lCharMember =
        new CrCharacteristicMember { BicsObject = lInfoObjectMember };

      CrRestriction lRestriction =
        new CrRestriction(lQueryViewModel, lCharMember);

      // Pre-selects members from the selected cells and headers so the editor opens with them
      // already chosen.
      FillDimensionSelectionsFromContext(CommandContext, lRestriction);

      bool lResult =
        false;

      using (CnRestrictionEditor lDlg =
        new CnRestrictionEditor(lRestriction, CoLanguageOptions.GetLocalizedText("tit.dlg.RestrictionNew", "New Restriction")))
      {
        // The statistic event and the profiling scope both span only the time the dialog is shown.
        ICoStatisticEvent lEvent =
        CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Restriction Create");
        using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Show Restriction Editor"))
        {
          // Only an explicit true counts as confirmation.
          lResult = lDlg.ShowDialog() == true;
        }
        // Set whether the dialog was confirmed or cancelled; an empty string stands in for missing
        // restriction text.
        TextUndoRedo = lRestriction.RestrictionText ?? String.Empty;

        CnSession.Instance.StatisticAdaptor.EndEvent(null, lEvent);

        CnSession.Instance.CheckThrowStoredException();
      }


      CnSession.Instance.CheckThrowStoredException();

      if (lResult == true)
      {
        IQvRestriction lNewRestriction =
          lRestriction.SynchWithBICS();
        if (lNewRestriction != null)
        {
          IQvStructure lQvStructure = lInfoObjectMember.getInfoObject() as IQvStructure;
          // The restriction is added to the selection state only when automatic filter insert is
          // allowed; the redisplay below happens either way.
          if (CrCharacteristic.IsAutomaticFilterInsertAllowed(lQvStructure))
          {
            lQvStructure.getSelectionState().addMember(lNewRestriction);
          }

          lQueryViewModel.RaiseRedisplayNecessary();
          lQueryViewModel.QueryView.getDataCells();
          lIsHandled = true;
        }
      }
      else
      {
        // A cancelled dialog leaves the captured state in place but marks the command as not
        // undoable.
        IsUndoable = false;
      }

      // Processes pending window messages before returning to the caller.
      Application.DoEvents();
      return lIsHandled;
    }

    /// <summary>
    /// Data cells contribute the members of both their row and column tuples, and header cells
    /// contribute their own member; other model types are ignored.
    /// </summary>
    private void FillDimensionSelectionsFromContext(CoCommandContext commandContext, CrRestriction restriction)
    {
      if (commandContext?.Views == null)
      {
        return;
      }

      foreach (ICoSelectable iSelected in commandContext.Views)
      {
        ICrDataCell lDataCell;

        if ((lDataCell = iSelected.ModelObject as ICrDataCell) != null)
        {
          if (lDataCell.RsDataCell != null)
          {
            AddTupleSelection(lDataCell.RsDataCell.getAxisTuple(Axis.ROWS), restriction);
            AddTupleSelection(lDataCell.RsDataCell.getAxisTuple(Axis.COLUMNS), restriction);
          }
        }
        else if (iSelected.ModelObject is ICrHeaderCell)
        {
          CrQvCharacteristicMember lQvCharacteristicMember =
            CrTypes.Instance.TryGetCrQvCharacteristicMember(iSelected.ModelObject);
          if (lQvCharacteristicMember?.CharacteristicMember != null)
          {
            AddMemberSelection(lQvCharacteristicMember.CharacteristicMember as IQvCharacteristicMember, restriction);
          }
        }
      }
    }

    private void AddTupleSelection(IRsAxisTuple tuple, CrRestriction iRestriction)
    {
      if (tuple == null)
      {
        return;
      }
      java.util.Iterator lIter = tuple.characteristicMemberIterator();
      while (lIter.hasNext())
      {
        // Items that are not IQvCharacteristicMember become null, and AddMemberSelection skips
        // them.
        IQvCharacteristicMember lQvMember = lIter.next() as IQvCharacteristicMember;
        AddMemberSelection(lQvMember, iRestriction);
      }
    }

    /// <summary>
    /// A member is skipped when it is a result member, when it belongs to the base structure
    /// itself, when its characteristic is not allowed, or when it is a node (or single member) and
    /// the capabilities do not support that kind.
    /// </summary>
    private void AddMemberSelection(IQvCharacteristicMember qvMember, CrRestriction restriction)
    {
      if (qvMember == null)
      {
        return;
      }

      IQvCharacteristic lCharacteristic = qvMember.getCharacteristic();
      var lBaseStructure = (IQvStructure)restriction.BaseMember.CharacteristicMember.getCharacteristic();
      ISelectionCapabilities lSelCaps = lBaseStructure.getRestrictionCapabilities().getSelectionCapabilities(lCharacteristic);

      var lAllowedCharacteristics =
        restriction.GetAllowedCharacteristics();

      bool lIsResultStructurenMember =
        qvMember.getType() == MemberType.RESULT;
      bool lIsAllowedChar =
        lAllowedCharacteristics.contains(qvMember.getCharacteristic());
      bool lIsBaseStructure =
        lCharacteristic == lBaseStructure;
      bool lIsSupportedMember =
        qvMember is INode ?
        lSelCaps.supportsNodeSelection() :
        lSelCaps.supportsSingleMember();

      if (lIsResultStructurenMember ||
          lIsBaseStructure ||
          !lIsAllowedChar ||
          !lIsSupportedMember)
      {
        return;
      }

      // The first member for a characteristic creates its dimension selection, and later members
      // are appended unless already listed; e.g. member A of X from a row tuple and member B of X
      // from a header end up as one selection for X holding A and B.
      CrDimensionSelection lDimSel =
        restriction.GetDimensionSelection(qvMember.getCharacteristic());
      if (lDimSel == null)
      {
        lDimSel = new CrDimensionSelection(restriction, qvMember);
        restriction.AddSelection(lDimSel);
        return;
      }

      if (!lDimSel.MemberSelection.ComponentList.containsMember(qvMember))
      {
        lDimSel.MemberSelection.ComponentList.addMember(qvMember);
      }
    }

    #endregion

    #region ICrUndoByQueryViewStateXML

    /// <summary>
    /// Excluded from serialization, so a deserialized command has null here, and Undo and Redo then
    /// return false.
    /// </summary>
    [NonSerialized]
    protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

    public CrUndoQueryViewStateChange UndoQueryViewStateChange
    {
      get { return this.mUndoQueryViewStateChange; }
    }

    /// <summary>
    /// Returns false when no state was captured; the view is redisplayed only when the undo
    /// succeeds.
    /// </summary>
    public override bool Undo()
    {
      if (this.mUndoQueryViewStateChange == null)
      {
        return false;
      }
      bool lResult = this.mUndoQueryViewStateChange.Undo();
      if (lResult)
      {
        this.mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
      }
      return lResult;
    }

    public override bool Redo()
    {
      bool result = false;
      if (this.mUndoQueryViewStateChange != null)
      {
        result = this.mUndoQueryViewStateChange.Redo();
        if (result)
        {
          this.mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
        }
      }
      return result;
    }
    #endregion

    #region Command state

    /// <summary>
    /// Visible whenever the first view's data provider has DataSourceInfo; enabled and shown in the
    /// context menu only when a supported base structure member is also found.
    /// </summary>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      bool lEnable = false;
      bool lVisible = false;
      bool lVisibleInContextMenu = false;

      if (IsDataProviderSupportingRestrictions(iCommandContext))
      {
        lVisible = true;
        // Check if the base characteristic is found in the selected views.
        if (GetBaseStructureMemberFromContext(iCommandContext) != null)
        {
          lEnable = true;
          lVisibleInContextMenu = true;
        }
      }

      Visible = lVisible;
      Enabled = lEnable;
      VisibleInContextMenu = lVisibleInContextMenu;
    }

    private bool IsDataProviderSupportingRestrictions(CoCommandContext iCommandContext)
    {
      if (iCommandContext?.FirstView == null)
      {
        return false;
      }

      return CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject)?.DataSourceInfo != null;
    }


    /// <summary>
    /// Requires exactly one selected view, so the loop examines only that view.
    /// </summary>
    private IQvStructureMember GetBaseStructureMemberFromContext(CoCommandContext iCommandContext)
    {
      if (iCommandContext?.Views == null ||
        iCommandContext.Views.Count != 1)
      {
        return null;
      }

      foreach (ICoSelectable iSelected in iCommandContext.Views)
      {
        IQvStructureMember lInfoObjectMember =
          GetRestrictionMemberFromModel(iSelected.ModelObject);
        if (lInfoObjectMember != null)
        {
          return lInfoObjectMember;
        }
      }
      return null;
    }

    /// <summary>
    /// A characteristic member is checked directly; for a data cell, structure member 0 is tried
    /// first, and member 1 is tried only when the query view has more than one structure.
    /// </summary>
    private IQvStructureMember GetRestrictionMemberFromModel(ICoModel model)
    {
      if (model == null)
      {
        return null;
      }
      IQvStructureMember lInfoObjectMember;

      CrCharacteristicMember lCharMember =
        CrTypes.Instance.TryGetCrQvCharacteristicMember(model);

      if (lCharMember != null)
      {
        lInfoObjectMember = lCharMember.CharacteristicMember as IQvStructureMember;
        if (SupportsNewRestrictions(lInfoObjectMember))
        {
          return lInfoObjectMember;
        }
      }
      else
      {
        ICrDataCell lCell = model as ICrDataCell;
        if (lCell?.QvDataCell != null)
        {
          lInfoObjectMember = lCell.QvDataCell.getStructureMember(0);
          if (SupportsNewRestrictions(lInfoObjectMember))
          {
            return lInfoObjectMember;
          }

          if (CrTypes.Instance.TryGetCrQueryView(lCell).QueryView.getStructures().size() > 1)
          {
            lInfoObjectMember = lCell.QvDataCell.getStructureMember(1);
            if (SupportsNewRestrictions(lInfoObjectMember))
            {
              return lInfoObjectMember;
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Each check must pass in turn: the characteristic is a structure, the structure has capacity
    /// for new members, restriction capabilities exist and support new restrictions, and the member
    /// is among the supported members of a newly created restriction.
    /// </summary>
    private bool SupportsNewRestrictions(IQvCharacteristicMember iQvMember)
    {
      IQvStructure lStructure = (iQvMember?.getCharacteristic()) as IQvStructure;
      if (lStructure == null)
      {
        return false;
      }

      if (!lStructure.hasCapacityForNewStructureMembers())
      {
        return false;
      }

      IQvRestrictionCapabilities lRestrictionCaps = lStructure.getRestrictionCapabilities();
      if (lRestrictionCaps == null)
      {
        return false;
      }

      if (!lRestrictionCaps.supportsNewRestrictions())
      {
        return false;
      }

      return lRestrictionCaps.createRestriction().getSupportedMembers().contains(iQvMember);
    }
    #endregion
  }
}
