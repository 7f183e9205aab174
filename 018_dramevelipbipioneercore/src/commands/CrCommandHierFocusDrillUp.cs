/*
 * Provides a command that moves the hierarchy focus of a grid's selected node one level up.
 * ExecuteCommand finds the tuple element cell under the first selected view and captures the state
 * of the query view behind that cell's grid before any change. It then asks the node to drill up
 * if the node reports support for that. Undo and Redo restore the captured snapshot.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandHierFocusDrillUp : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Holds the query view state snapshot that Undo and Redo restore. It is NonSerialized, so
        /// it is not part of the serialized command.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        public CrCommandHierFocusDrillUp(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }

        protected override void Init()
        {
            string name = CoLanguageOptions.GetLocalizedText("cmd.HierFocusDrillUp", "Focus Drill Up");
            Init("dramevel.ip.bi.pioneer.core.command.hierFocusDrillUp", -1, name);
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
        }
        public override string UndoRedoDisplayText
        {
            // Unlike the expand command, the undo label is a fixed text with no node name.
            get { return CoLanguageOptions.GetLocalizedText("cmd.HierFocusDrillUp", "Focus Drill Up"); }
        }

        protected override bool ExecuteCommand()
        {
            // The result stays true even when no context is available or the node cannot drill up.
            // Only a missing tuple element cell makes the command report failure.
            bool result = true;

            if (CommandContext != null && CommandContext.FirstView != null && CommandContext.FirstView.ModelObject != null)
            {
                ICrTupleElementCell tupleElementCell = CrTypes.Instance.TryGetTupleElementCell(CommandContext.FirstView.ModelObject);
                // This return happens before the snapshot is taken.
                if (tupleElementCell == null)
                    return false;
                // The snapshot is keyed by the reference key of the query view behind the cell's
                // grid. It is taken before the drill so that Undo can return to the layout as it
                // was before.
                mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(tupleElementCell.Grid.ModelItem.DataProvider.CrQueryView.RefKey);
                mUndoQueryViewStateChange.CaptureState();

                IQvCharacteristic characteristic = tupleElementCell.Characteristic;
                IQueryView queryView = characteristic.getQueryView();
                
         
                // tupleElementCell has already been checked for null before its first use above.
                if (tupleElementCell != null)
                {
                    IRsAxisTupleElement node = tupleElementCell.TupleElement;
                    // A node that does not support focus drill up leaves the query view unchanged,
                    // while the command still returns true.
                    if (node != null && node.supportsFocusDrillUp())
                    {
                        node.focusDrillUp();
                    }
                }
            }
            return result;
        }

        public override bool Undo()
        {
            // Forwards to the snapshot created in ExecuteCommand and returns the snapshot's own
            // result.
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

          if (iCommandContext != null && iCommandContext.FirstView != null)
          {
              ICoModel model = iCommandContext.FirstView.ModelObject;
          }

          //Control visibility
          Enabled = enabled;
          VisibleInContextMenu = visible;
          Visible = visible;
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return ((base.Clone(iCommandContext) as CrCommandHierFocusDrillUp));
        }
    }
}
