/*
 * Removes the measure conditions tied to the characteristics of the selected cells from the query
 * view of the first selected view. GetConditions does the collecting: it drops conditions that
 * CrCondition.IsBExCondition flags, and it sets TextUndoRedo as a side effect. UpdateVisibleState
 * uses that list to enable the command only when something could be removed. ExecuteCommand
 * captures the query view state for undo and then removes each collected condition.
 * UndoRedoDisplayText reads TextUndoRedo, so it shows the right name only after GetConditions has
 * run in one of those two methods.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.commands
{
   /// <summary>
   /// This command resets all conditions on measures for the clicked dimension
   /// </summary>
   [Serializable]
   public class CrCommandFilterClearMeasureFiltersDimension : CrCommandFilterClearMeasureFilters
   {
      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         string text = CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltDim", "Reset");
         Init("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersDimension", -1, text);
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandFilterClearMeasureFiltersDimension(CoCommandProcessor iCommandProcessor)
         : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// Initialization constructor.
      /// </summary>
      /// <param name="iCommand">Initialized command</param>
      public CrCommandFilterClearMeasureFiltersDimension(CoCommandBase iCommand)
         : base(iCommand)
      {
      }

      /// <summary>
      /// Gets the display text for undo / redo.
      /// </summary>
      public override string UndoRedoDisplayText
      {
         get
         {
            // {0} is filled from TextUndoRedo, which holds the text of the last characteristic
            // GetConditions visited.
            return CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltDimUndo", "Clear Filter By Measures for {0}", TextUndoRedo);
         }
      }

      /// <summary>
      /// Executes the command.
      /// </summary>
      /// <returns>true if command has changed the state</returns>
      protected override bool ExecuteCommand()
      {
         bool changed = false;
         // With no context or no selected views, nothing is touched and false is returned.
         if (base.CommandContext != null && base.CommandContext.Views != null && base.CommandContext.Views.Count > 0)
         {
            CrQueryView crQueryView = CrTypes.Instance.TryGetCrQueryView(base.CommandContext.Views[0].ModelObject);
            IQueryView qv = crQueryView.QueryView;
            if (qv != null)
            {
               // Undo state is captured only when the view accepts conditions, because only then
               // is anything removed.
               if (qv.supportsConditions() || qv.supportsSimpleConditions())
               {
                  // The capture happens before any removal, so the recorded state still contains
                  // the conditions being cleared.
                  mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(crQueryView.RefKey);
                  if (mUndoQueryViewStateChange != null)
                  {
                     mUndoQueryViewStateChange.CaptureState();
                  }

                  // The list is rebuilt at execution time rather than reusing the one from
                  // UpdateVisibleState, so it reflects the current query view.
                  List<IQvCondition> conditions = GetConditions(base.CommandContext);
                  if (conditions != null)
                  {
                     foreach (IQvCondition item in conditions)
                     {
                        qv.getConditions().remove(item);
                        // The result turns true as soon as one condition is listed, so an empty
                        // list reports no change.
                        changed = true;
                     }
                  }
               }
            }
         }

         return changed;
      }

      /// <summary>
      /// Updates the command to reflect the current state of its visible status.
      /// </summary>
      /// <param name="iCommandContext">the command context</param>
      public override void UpdateVisibleState(CoCommandContext iCommandContext)
      {
         bool enabled = false;
         bool visible = false;
         // Without a model object under the first view, the command stays hidden and disabled.
         if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
         {
            CrQvCharacteristic crQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
            // Structure characteristics never show this command.
            if (crQvCharacteristic != null && crQvCharacteristic.Characteristic != null && 
                !crQvCharacteristic.Characteristic.isStructure())
            {
               visible = true;
               // A total member hides the command even on an otherwise eligible characteristic.
               if (CrCharacteristicMember.IsTotalMember(CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject)))
               {
                  visible = false;
               }

               if (visible)
               {
                  List<IQvCondition> conditions = GetConditions(iCommandContext);
                  // The command is visible whenever the cell qualifies, but it is enabled only if
                  // at least one removable condition exists.
                  if (conditions != null && conditions.Count > 0)
                  {
                     enabled = true;
                  }
               }
            }
         }

         // On a new-line cell the command is dropped from the context menu only, while Visible
         // still follows the checks above.
         if (CrUtils.IsNewLineCell(iCommandContext))
         {
            VisibleInContextMenu = false;
         }
         else
         {
            VisibleInContextMenu = visible;
         }

         Enabled = enabled;
         Visible = visible;
      }

      /// <summary>
      /// Gets all conditions to be removed
      /// </summary>
      /// <param name="iCommandContext">the command context</param>
      private List<IQvCondition> GetConditions(CoCommandContext iCommandContext)
      {
         // The result is null when there is no usable context, no query view or no condition
         // support. It is an empty list when conditions are supported but none match, and callers
         // treat both as nothing to remove.
         List<IQvCondition> res = null;
         if (iCommandContext != null && iCommandContext.Views != null && iCommandContext.Views.Count > 0)
         {
            CrQueryView crQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.Views[0].ModelObject);
            if (crQueryView != null)
            {
               IQueryView qv = crQueryView.QueryView;
               if (qv != null)
               {
                  if (qv.supportsConditions() || qv.supportsSimpleConditions())
                  {
                     res = new List<IQvCondition>();
                     // Every selected view is scanned, but all lookups use the query view resolved
                     // from the first one.
                     foreach (ICoSelectable view in iCommandContext.Views)
                     {
                        CrQvCharacteristic crQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(view.ModelObject);
                        if (crQvCharacteristic != null)
                        {
                           IQvCharacteristic characteristic = crQvCharacteristic.Characteristic;
                           if (characteristic != null)
                           {
                              // This is overwritten for each view. For example, with cells of
                              // characteristics A and B selected, the undo text names B.
                              TextUndoRedo = characteristic.getText();
                              List<IQvCondition> conditions = CrCondition.GetConditions(qv, characteristic);
                              if (conditions != null)
                              {
                                 foreach (IQvCondition item in conditions)
                                 {
                                    // BEx conditions are kept out of the list, so clearing never
                                    // deletes them. If A has conditions c1 (plain) and c2 (BEx)
                                    // and B has c3, the result is [c1, c3].
                                    if (!CrCondition.IsBExCondition(item))
                                    {
                                       // Two selected cells of the same characteristic add its
                                       // conditions twice, so the list can hold duplicates.
                                       res.Add(item);
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }

         return res;
      }
   }
}
