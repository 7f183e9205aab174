/*
 * Switches whether members of posted nodes are visible in a characteristic's hierarchy query, as
 * an undoable context-menu toggle. ExecuteCommand requires the first view to be a metadata
 * hierarchy that supports this change and is active according to CrMdHierarchy.IsActiveHierarchy.
 * It then captures the query view state, swaps between VISIBLE and HIDDEN, and builds the undo
 * text. Undo and Redo replay the captured state. UpdateVisibleState runs the same checks and sets
 * the icon id from either the metadata default or the current query setting.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using ComBase = dramevel.ip.bi.bics.dataaccess.@base;
using ComConsumer = dramevel.ip.bi.bics.dataaccess.consumer;

using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandToggleHierarchyShowPostedNodes : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// This holds the query view state captured before the change. It is not serialized, so a
        /// deserialized copy of the command has no snapshot.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        [NonSerialized]
        private string mText = "";

        public CrCommandToggleHierarchyShowPostedNodes(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            mText = CoLanguageOptions.GetLocalizedText("cmd.ShowValuesOfPostedNodes", "Values of Posted Nodes");
            Init("dramevel.ip.bi.pioneer.core.command.toggleHierarchyShowPostedNodes", -1, mText);
        }

        override protected void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;

            // Hidden from other menus and shown in the context menu, so the command is reached
            // only from there.
            Visible = false;
            VisibleInContextMenu = true;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }
        protected override bool ExecuteCommand()
        {
            // Each missing piece ends the command with false before any state is captured.
            if (CommandContext == null)
            {
                return false;
            }
            if (CommandContext.FirstView == null)
            {
                return false;
            }

            CrMdHierarchy mdHierarchy = CommandContext.FirstView.ModelObject as CrMdHierarchy;
            if (mdHierarchy == null)
            {
                return false;
            }

            ComConsumer.metadata.IMdHierarchy hierarchy = mdHierarchy.MdHierarchy;
            if (hierarchy == null)
            {
                return false;
            }
            // Hierarchies whose metadata does not allow posted-node visibility changes are
            // rejected before anything is touched.
            if (!hierarchy.supportsMemberOfPostedNodeVisibilityChange())
            {
                return false;
            }

            ComConsumer.queryview.IQvCharacteristic characteristic = null;
            // Only the hierarchy assigned to the characteristic can be changed. On success,
            // characteristic holds the owning characteristic.
            if (!CrMdHierarchy.IsActiveHierarchy(mdHierarchy, out characteristic))
            {
                return false;
            }
            CrQueryView qView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (qView == null)
            {
                return false;
            }

            // The snapshot is taken before setMemberOfPostedNodeVisibility runs, so Undo returns
            // the query view to its prior visibility.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(qView.RefKey);
            mUndoQueryViewStateChange.CaptureState();

            ComConsumer.queryview.hierarchy.IQvHierarchy hierarchyQuery = characteristic.getHierarchy();
            ComBase.constants.Visibility visibility = hierarchyQuery.getMemberOfPostedNodeVisibility();

            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.ShowValuesOfPostedNodesUndo", "Values of Posted Nodes for hierarchy {0}", hierarchyQuery.getText());
            // VISIBLE becomes HIDDEN with the undo suffix On. Any other value becomes VISIBLE with
            // the suffix Off.
            if (visibility == ComBase.constants.Visibility.VISIBLE)
            {
                hierarchyQuery.setMemberOfPostedNodeVisibility(ComBase.constants.Visibility.HIDDEN);

                TextUndoRedo += ": " + CoLanguageOptions.GetLocalizedText("cmd.UndoOn", "On");
            }
            else
            {
                hierarchyQuery.setMemberOfPostedNodeVisibility(ComBase.constants.Visibility.VISIBLE);

                TextUndoRedo += ": " + CoLanguageOptions.GetLocalizedText("cmd.UndoOff", "Off");
            }

            return true;
        }
        public override bool Undo()
        {
            // Replays the captured snapshot rather than swapping visibility again.
            return mUndoQueryViewStateChange.Undo();
        }

        public override bool Redo()
        {
            return mUndoQueryViewStateChange.Redo();
        }

        /// <summary>
        /// Exposes the captured snapshot for the ICrUndoByQueryViewStateXML contract.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }


        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The entry starts hidden, disabled and with icon id -1. Each failed check below
            // returns with these defaults in place.
            Visible = false;
            VisibleInContextMenu = false;
            Enabled = false;
            IconId = -1;

            if (iCommandContext == null)
            {
                return;
            }
            if (iCommandContext.FirstView == null)
            {
                return;
            }

            CrMdHierarchy mdHierarchy = iCommandContext.FirstView.ModelObject as CrMdHierarchy;
            if (mdHierarchy == null)
            {
                return;
            }
            ComConsumer.metadata.IMdHierarchy hierarchy = mdHierarchy.MdHierarchy;
            if (hierarchy == null)
            {
                return;
            }

            if (!hierarchy.supportsMemberOfPostedNodeVisibilityChange())
            {
                return;
            }

            // The context menu entry appears for every hierarchy that supports the change, even
            // when that hierarchy is not the active one.
            VisibleInContextMenu = true;

            // For an inactive hierarchy, the icon id reflects the metadata default: 100 when the
            // default is VISIBLE, otherwise -1.
            if (hierarchy.getDefaultForMemberOfPostedNodeVisibility() == ComBase.constants.Visibility.VISIBLE)
            {
                IconId = 100;
            }

            ComConsumer.queryview.IQvCharacteristic characteristic = null;
            if (!CrMdHierarchy.IsActiveHierarchy(mdHierarchy, out characteristic))
            {
                return;
            }

            // For the active hierarchy, the current query setting overrides the default: the icon
            // id is 100 when VISIBLE and -1 otherwise.
            Enabled = true;
            if (characteristic.getHierarchy().getMemberOfPostedNodeVisibility() == ComBase.constants.Visibility.VISIBLE)
            {
                IconId = 100;
            }
            else
            {
                IconId = -1;
            }
        }

        /// <summary>
        /// Clones the command with the input context
        /// </summary>
        /// <param name="iCommandContext">Context in which the command is to be cloned</param>
        /// <returns>The new cloned command</returns>
        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return base.Clone(iCommandContext);
        }
    }
}
