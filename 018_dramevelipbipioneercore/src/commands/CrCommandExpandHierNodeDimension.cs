/*
 * Offers a context-menu command that expands a collapsed hierarchy node in a grid into the next
 * characteristic on the same axis. UpdateVisibleState looks at the tuple element cell under the
 * first selected view. It enables the command, labelled with the next characteristic's name, only
 * when that axis shows a hierarchy, the node is collapsed and another characteristic follows. Undo
 * and Redo delegate to the stored query view state snapshot, which the UndoQueryViewStateChange
 * property also exposes.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandExpandHierNodeDimension : CoCommandBase, ICrUndoByQueryViewStateXML
    {
      /// <summary>
      /// Holds the query view state snapshot that Undo and Redo restore. It is marked
      /// NonSerialized, so it is not part of the serialized command.
      /// </summary>
      [NonSerialized]
      private CrUndoQueryViewStateChange mUndoQueryViewStateChange;
   
      public CrCommandExpandHierNodeDimension(CoCommandProcessor iCommandProcessor)
        :base(iCommandProcessor)
      {
         
      }

      protected override void Init()
      {
         string name = CoLanguageOptions.GetLocalizedText("cmd.ExpandNodeDimensionTitle", "Expand Dimension");
         Init("dramevel.ip.bi.pioneer.core.command.expandHierNodeDimension", -1, name);
      }

      protected override void Init(string iName, int iIconId, string iText)
      {
          base.Init(iName, iIconId, iText);
          IsContextDependent = true;
          IsChanging = true;
          IsUndoable = true;
          Visible = true;
          IsSyncComments = true;
          //MSP1855886 - To support transfer of plan values from one model to another
          //Setting isTransferringPlanValues to true is important that any command affecting model items and 
          //queryview/dataprovider layout are transferred across the source and destination models. 
          IsTransferringPlanValues = true;
          //Needed to set for this command as we dont want the grid renderer to reset the cache, as this
          //would cause generation of newly created DP to fail.
          IsInvalidatingNewLinesContent = false;
      }
      public override string UndoRedoDisplayText
      {
         // The {0} placeholder is filled with TextUndoRedo, so the undo entry reads as Expand
         // followed by that text in quotes.
         get { return CoLanguageOptions.GetLocalizedText("cmd.ExpandHierNode", "Expand '{0}'", TextUndoRedo); }
      }

      public override bool Undo()
      {
        return mUndoQueryViewStateChange.Undo();
      }

      public override bool Redo()
      {
        return mUndoQueryViewStateChange.Redo();
      }

      public CrUndoQueryViewStateChange UndoQueryViewStateChange
      {
        get
        {
          return mUndoQueryViewStateChange;
        }
      }

      public override void UpdateVisibleState(CoCommandContext iCommandContext)
      {
         bool enabled = false; 
         bool visible = false;
         string text = CoLanguageOptions.GetLocalizedText("cmd.ExpandNodeDimensionTitle", "Expand Dimension");
         // Each link of the chain is checked in turn. If any is missing, the command stays hidden
         // and disabled and keeps the generic title.
         if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
         {
             ICrTupleElementCell tupleElementCell = CrTypes.Instance.TryGetTupleElementCell(iCommandContext.FirstView.ModelObject);
             if (tupleElementCell != null)
             {
                IQvCharacteristic characteristic = tupleElementCell.Characteristic;
                // The last condition requires a characteristic after this one on the axis. With
                // three characteristics (indices 0 to 2), a node at index 1 qualifies because 1 <
                // 2, while a node at index 2 does not.
                if (characteristic != null &&
                    characteristic.getAxis().isHierarchyActive() &&
                    tupleElementCell.DrillState != null &&
                    tupleElementCell.DrillState.isTypeOf(CrGenericDrillState.COLLAPSED) &&
                    characteristic.getIndex() < characteristic.getAxis().countCharacteristics() - 1)
                {
                    visible = true;
                    enabled = true;
                    // Index + 1 is within range because of the condition above, and the label then
                    // names that next characteristic.
                    IQvCharacteristic nextChar =
                        (IQvCharacteristic)characteristic.getAxis().getCharacteristics().get(characteristic.getIndex() + 1);
                    text = CoLanguageOptions.GetLocalizedText(
                        "cmd.ExpandNodeDimension",
                        "Expand Dimension {0}", nextChar.getText());
                }
             }
         }
         // Text is reassigned on every call, so a label naming a characteristic from an earlier
         // selection does not stay behind.
         Text = text;

         //Control visibility
         Enabled = enabled;
         VisibleInContextMenu = visible;
         Visible = visible;
      }

      public override CoCommandBase Clone(CoCommandContext iCommandContext)
      {
          return ((base.Clone(iCommandContext) as CrCommandExpandHierNodeDimension));
      }
   }
}
