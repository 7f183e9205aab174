/*
 * Implements an undoable delete command for formula members selected in a query view. Execution
 * first captures the state of the query view behind the first selected view. It then walks every
 * selected view, removes each formula member through the structure that owns it, and asks the
 * query view to redisplay once. Undo and Redo replay that captured state change and redisplay only
 * when the replay succeeds. UpdateVisibleState shows the entry for a single selected formula in a
 * structure, and enables it only when the dependency check reports no errors.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandNavDelete : CoCommandBase
    {
        /// <summary>
        /// Because this field is not serialized, a deserialized command has no captured state, so
        /// its Undo and Redo return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        public CrCommandNavDelete(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
           
        }

        protected override void Init()
        {
            String menuText = CoLanguageOptions.GetLocalizedText(@"cmd.NavDelete", @"Delete");
            this.Init(@"dramevel.ip.bi.pioneer.core.command.NavDelete", -1, menuText);
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            this.Visible = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // The base undo/redo text fills the {0} placeholder of the localized pattern.
                return CoLanguageOptions.GetLocalizedText(@"cmd.NavDeleteUndo", @"Delete {0}", base.TextUndoRedo);
            }
        }

        protected override bool ExecuteCommand()
        {
           bool result = true;
           // With no context or no selected views, nothing is deleted and the method still returns
           // true.
           if (this.CommandContext != null && this.CommandContext.Views != null && this.CommandContext.Views.Count > 0)
           {
              CrQueryView theQView = null;
              theQView = CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject);
              if (theQView != null)
              {
                 // State is captured before any removal so that Undo can bring back every formula
                 // deleted in the loop below. If the first view does not map to a query view, no
                 // state is recorded and Undo and Redo return false.
                 mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(theQView.RefKey);
                 mUndoQueryViewStateChange.CaptureState();
              }
              CrQvCharacteristicMember theQvCharacteristicMember = null;
              // Each deletion overwrites result, so the returned value is the outcome of the last
              // characteristic member processed. Views that are not characteristic members leave
              // result unchanged.
              foreach (ICoSelectable iCoSelectable in this.CommandContext.Views)
              {
                 theQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCoSelectable.ModelObject);
                 if (theQvCharacteristicMember != null)
                 {
                    result = DeleteMember(theQvCharacteristicMember);
                 }
              }
              if (theQView != null)
              {
                 // A single redisplay follows all deletions rather than one per member.
                 theQView.RaiseRedisplayNecessary();
              }
           }
           return result;
        }

        private bool DeleteMember(CrQvCharacteristicMember iMember)
        {
           bool result = false;
           if (iMember != null)
           {
              IQvCharacteristicMember theOlapMember = (IQvCharacteristicMember)iMember.CharacteristicMember;
              // Only formula members are removed; any other kind of characteristic member yields
              // false.
              if (theOlapMember != null && theOlapMember is IQvFormula)
              {
                 result = this.DeleteFormula((IQvFormula)theOlapMember);
              }
           }
           return result;
        }

        private bool DeleteFormula(IQvFormula iFormula)
        {
           bool result = false;
           if (iFormula != null)
           {
              IQvStructure theIQvStructure = (IQvStructure)iFormula.getCharacteristic();
              if (theIQvStructure != null)
              {
                 // The formula is removed through the formula capabilities of its own structure; a
                 // formula with no structure yields false.
                 result = theIQvStructure.getFormulaCapabilities().removeFormula(iFormula, false);
              }
           }
           return result;
        }

        public override bool Undo()
        {
           bool result = false;
           if (mUndoQueryViewStateChange != null)
           {
              result = mUndoQueryViewStateChange.Undo();
              // The view is redrawn only after a successful replay, so a failed undo leaves the
              // display untouched.
              if (result)
              {
                 CrQueryView theQueryView = mUndoQueryViewStateChange.GetQueryView();
                 if (theQueryView != null)
                 {
                    theQueryView.RaiseRedisplayNecessary();
                 }
              }
           }
           return result;
        }

        public override bool Redo()
        {
           bool result = false;
           if (mUndoQueryViewStateChange != null)
           {
              result = mUndoQueryViewStateChange.Redo();
              if (result)
              {
                 CrQueryView theQueryView = mUndoQueryViewStateChange.GetQueryView();
                 if (theQueryView != null)
                 {
                    theQueryView.RaiseRedisplayNecessary();
                 }
              }
           }
           return result;
        }
  
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
           bool doEnable = false;
           bool doShowContextMenu = false;
           // Exactly one selected view is required here. A multi-selection disables the command,
           // although ExecuteCommand itself would loop over several views.
           if (iCommandContext != null && iCommandContext.Views != null && iCommandContext.Views.Count == 1 && iCommandContext.FirstView.ModelObject != null)
           {
              CrQvCharacteristicMember theQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
              if (theQvCharacteristicMember != null)
              {
                 IQvCharacteristicMember theOlapMember = (IQvCharacteristicMember)theQvCharacteristicMember.CharacteristicMember;
                 if (theOlapMember != null)
                 {
                    IQvCharacteristic theIQvCharacteristic = theOlapMember.getCharacteristic();
                    if (theIQvCharacteristic is IQvStructure)
                    {
                       IQvStructure theIQvStructure = (IQvStructure)theIQvCharacteristic;
                       // The context menu entry is shown for any formula in a structure, even when
                       // the dependency check below leaves it disabled.
                       if (theOlapMember is IQvFormula)
                       {
                          doShowContextMenu = true;
                          IQvFormula theIQvFormula = (IQvFormula)theOlapMember;
                          java.util.List theIciQueryViewError = theIQvStructure.getFormulaCapabilities().checkFormulaDependencies(theIQvFormula, true);
                          // checkFormulaDependencies returns null when no dependency errors were
                          // found; any non-null list, even an empty one, keeps the command
                          // disabled.
                          if (theIciQueryViewError == null)
                          {
                             doEnable = true;
                          }
                       }
                    }
                 }
              }
           }   
           // Both flags start false, so any failed check along the way both disables the command
           // and hides it from the context menu.
           base.Enabled = doEnable;
           base.VisibleInContextMenu = doShowContextMenu;
           return;
        }

	}
}
