/*
 * Switches node condensation on a characteristic's hierarchy query, as an undoable context-menu
 * toggle that works only on the hierarchy currently assigned to that characteristic.
 * ExecuteCommand takes the hierarchy from the first view and confirms through IsActiveHierarchy
 * that it is the assigned one. It then snapshots the query view state into a
 * CrUndoQueryViewStateChange, flips the condensation flag and builds the undo text. Undo and Redo
 * replay that snapshot instead of flipping again. UpdateVisibleState repeats the same checks to
 * decide whether the entry appears, whether it is enabled and which icon id it gets.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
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
    public class CrCommandToggleHierarchyParentsWithOnlyOneChild : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// This holds the query view state captured before the flip. It is not serialized, so a
        /// deserialized copy of the command has no snapshot.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        [NonSerialized]
        private string mText = "";

        public CrCommandToggleHierarchyParentsWithOnlyOneChild(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            mText = CoLanguageOptions.GetLocalizedText("cmd.ShowNodesWithOnlyOneChild", "Nodes with only One Lower-Level Node");
            Init("dramevel.ip.bi.pioneer.core.command.toggleHierarchyShowParentsWithOnlyOneChild", -1, mText);
        }

        override protected void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;

            // Visible is false while VisibleInContextMenu is true, so the command shows up only as
            // a context menu entry.
            Visible = false;
            VisibleInContextMenu = true;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }
        protected override bool ExecuteCommand()
        {
            // Each missing piece ends the command with false before any state is captured or
            // changed.
            if (CommandContext == null)
            {
                return false;
            }
            if (CommandContext.FirstView == null)
            {
                return false;
            }

            // The first view's model must be a metadata hierarchy whose underlying hierarchy
            // object is loaded.
            CrMdHierarchy mdHierarchy = CommandContext.FirstView.ModelObject as CrMdHierarchy;
            if (mdHierarchy == null)
            {
                return false;
            }
            if (mdHierarchy.MdHierarchy == null)
            {
                return false;
            }
            ComConsumer.queryview.IQvCharacteristic characteristic = null;
            // This fails when the characteristic has no hierarchy or has a different one assigned.
            // On success, characteristic holds the owning characteristic.
            if (!IsActiveHierarchy(mdHierarchy, out characteristic))
            {
                return false;
            }

            // The query view is resolved from the same model object, and its reference key anchors
            // the undo snapshot.
            CrQueryView qView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (qView == null)
            {
                return false;
            }

            // The state is captured before setNodeCondensation runs, so Undo restores the query
            // view as it was before the toggle.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(qView.RefKey);
            mUndoQueryViewStateChange.CaptureState();

            ComConsumer.queryview.hierarchy.IQvHierarchy hiquery = characteristic.getHierarchy();
            // The current flag decides the direction: true is switched to false, and false is
            // switched to true.
            bool showParentsWithOnlyOneChild = hiquery.getNodeCondensation();

            // The undo text names the hierarchy and then gets a suffix: On when condensation is
            // switched off, Off when it is switched on.
            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.ShowNodesOneChildUndo", "Nodes with only one lower-level node for hierarchy {0}", hiquery.getText());
            if (showParentsWithOnlyOneChild)
            {
                hiquery.setNodeCondensation(false);

                TextUndoRedo += ": " + CoLanguageOptions.GetLocalizedText("cmd.UndoOn", "On");
            }
            else
            {
                hiquery.setNodeCondensation(true);

                TextUndoRedo += ": " + CoLanguageOptions.GetLocalizedText("cmd.UndoOff", "Off");

                //In case of data entry, show a message to inform the user that values could be not editable in Off mode if Formatting is used.
                if (qView.QueryView != null && qView.QueryView.isDataEntryEnabled())
                {
                    int messageID = 119003;
                    // This is queued as a success-type message without extra arguments and then
                    // shown at once through the session message UI.
                    CoMessengerConfig messageConfig = new CoMessengerConfig(CoeMessageType.Success, messageID);
                    CrSession.Instance.Messenger.Add(messageConfig, null);
                    CrSession.Instance.MessageUi.Show();
                }
            }

            return true;
        }
        public override bool Undo()
        {
            // Replays the snapshot taken in ExecuteCommand rather than toggling the flag a second
            // time.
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
            // The entry starts hidden, disabled and with icon id 100. Each failed check below
            // returns with these defaults in place.
            Visible = false;
            VisibleInContextMenu = false;
            Enabled = false;
            IconId = 100;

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
            if (mdHierarchy.MdHierarchy == null)
            {
                return;
            }

            // Any hierarchy with loaded metadata gets the context menu entry, but the entry is
            // enabled only when that hierarchy is the active one.
            VisibleInContextMenu = true;

            ComConsumer.queryview.IQvCharacteristic characteristic = null;
            if (!IsActiveHierarchy(mdHierarchy, out characteristic))
            {
                return;
            }

            Enabled = true;
            bool showParentsWithOnlyOneChild = characteristic.getHierarchy().getNodeCondensation();

            // With condensation on, the icon id becomes -1; otherwise it stays 100.
            if (showParentsWithOnlyOneChild)
            {
                IconId = -1;
            }
        }

        /// <summary>
        /// Returns true and outputs the characteristic only when the full chain from hierarchy to
        /// CrCharacteristic to Characteristic exists, a hierarchy is assigned, and the assigned
        /// hierarchy's name equals this one's. Example: right-clicking hierarchy B while A is
        /// assigned returns false, and the output stays null.
        /// </summary>
        private bool IsActiveHierarchy(CrMdHierarchy mdHierarchy, out ComConsumer.queryview.IQvCharacteristic iCharacteristic)
        {
            iCharacteristic = null;
            if (mdHierarchy == null)
            {
                return false;
            }

            CrQvCharacteristic crQvCharacteristic = mdHierarchy.CrCharacteristic;
            if (crQvCharacteristic == null)
            {
                return false;
            }

            ComConsumer.queryview.IQvCharacteristic characteristic = crQvCharacteristic.Characteristic;
            if (characteristic == null)
            {
                return false;
            }

            if (!characteristic.isHierarchyAssigned())
            {
                return false;
            }

            ComConsumer.queryview.hierarchy.IQvHierarchy hierarchy = characteristic.getHierarchy();
            if (hierarchy == null)
            {
                return false;
            }

            if (mdHierarchy.GetName() != hierarchy.getName())
            {
                return false;
            }

            iCharacteristic = characteristic;
            return true;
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
