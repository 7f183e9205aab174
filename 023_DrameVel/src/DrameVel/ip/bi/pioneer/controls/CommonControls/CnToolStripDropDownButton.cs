/*
 * Turns clicks on a toolbar drop-down's items into tab-change commands and shows the resulting
 * selection as check marks. A click records the item's index in SelectedIndex and notifies the
 * CnTabChangeByCommandImpl built around this button. When the command processor reports a finished
 * CommandTabSelected command whose sender name matches this button, every item is unchecked and
 * the selected one is checked. Command setup is forwarded to the helper through
 * InitializeCommandsHandler.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnToolStripDropDownButton : System.Windows.Forms.ToolStripDropDownButton, ICnCommandEnabledControl, ICnTabChangeByCommand
    {
        private CnTabChangeByCommandImpl mTabControlCommandImpl;
        private int mSelectedIndex;
        /// <summary>
        /// Initializes a new instance that represents a <see cref="CnToolStripDropDownButton"/>.
        /// </summary>
        public CnToolStripDropDownButton()
        {
            mTabControlCommandImpl = new CnTabChangeByCommandImpl(this);
            this.DropDownItemClicked += _DropDownItemClicked;
        }

        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnDropDownItemClicked(e);
        }

        private void TabChanged(object sender, EventArgs e)
        {
            mTabControlCommandImpl.TabChanged(this);
        }

        void _DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // IndexOf yields -1 for an item that is not in DropDownItems. The index is stored
            // before TabChanged runs, so SelectedIndex already holds the new value during that
            // call.
            mSelectedIndex = this.DropDownItems.IndexOf(e.ClickedItem);
            TabChanged(this, EventArgs.Empty);
        }

        public int SelectedIndex
        {
            get { return mSelectedIndex; }
        }


        #region ICnCommandEnabledControl members
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (eventArgs.Command is CnTabChangeByCommandImpl.CommandTabSelected)
            {
                CnTabChangeByCommandImpl.CommandTabSelected command = eventArgs.Command as CnTabChangeByCommandImpl.CommandTabSelected;
                // Commands raised by other controls are skipped by comparing SenderName with this
                // button's Name.
                if (command != null && command.SenderName.Equals(Name))
                {
                    // Every drop-down item must be a ToolStripMenuItem, because the loop casts
                    // each one and any other item type throws.
                    foreach (ToolStripMenuItem item in DropDownItems)
                    {
                        item.Checked = false;
                    }
                    // The click handler is detached while the check marks change and reattached
                    // afterwards, so this update cannot reach _DropDownItemClicked and issue
                    // another command.
                    DropDownItemClicked -= _DropDownItemClicked;
                    // An index of -1, or one equal to or above the item count, leaves every item
                    // unchecked. For example, with three items, SelectedTab 3 checks none.
                    if (command.SelectedTab != -1 && DropDownItems.Count > command.SelectedTab)
                    {
                        ((ToolStripMenuItem)DropDownItems[command.SelectedTab]).Checked = true;
                    }
                    DropDownItemClicked += _DropDownItemClicked;
                }
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }
        

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            if (mTabControlCommandImpl != null)
            {
                mTabControlCommandImpl.InitializeCommandsHandler(commandProcessor);
            }
        }

        public CoCommandProcessor ControlCommandProcessor
        {
            get;
            set;
        }
        #endregion


        /// <summary>
        /// This explicit interface member returns the ToolStripItem Name, the same value that is
        /// compared with SenderName above.
        /// </summary>
        string ICnTabChangeByCommand.Name
        {
            get
            {
                return Name;
            }
        }
    }
}
