/*
 * Shows a value-list command as a combo box. CreateValueList copies the command's values into the
 * items in the same order, so an item's index is also the value's index. When the user selects an
 * item, the command is executed with that index through the session's user-action call. A private
 * flag mutes execution while the control itself changes items or selection, and the public
 * PreventCommandExecution lets callers mute it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Combo box bound to a value-list command: its items are the command's values, the value
    /// whose toggle state is set is selected, and choosing an item executes the command with the
    /// item's index.
    /// </summary>
    public class CnCommandValueListComboBox : CnComboBox, ICoCommandValueListView
    {
        private readonly CoCommandViewBase mCommandView;
        private CoCommandValueListBase mCommand;
        /// <summary>
        /// Set only while this class rewrites the items or selection, so those changes never
        /// execute the command.
        /// </summary>
        private bool mPreventCommandExecution;
        private Image mImage;
        private bool mToggleState;

        public CnCommandValueListComboBox()
        {
            mCommandView = new CoCommandViewBase(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoCommandValueListBase Command
        {
            get { return mCommand; }
            set
            {
                mCommand = value;
                mCommandView.Command = value;
                // A null command leaves no stale values behind; the clear is muted so it does not
                // execute anything.
                if (mCommand == null)
                {
                    mPreventCommandExecution = true;
                    Items.Clear();
                    mPreventCommandExecution = false;
                }
            }
        }

        CoCommandBase ICoCommandView.Command
        {
            get { return Command; }
            // Any command that is not a value-list command becomes null here and so clears the
            // items.
            set { Command = value as CoCommandValueListBase; }
        }

        public CoeCommandChangedFlags CommandChangedFlags { get; set; } = CoeCommandChangedFlags.Enabled | CoeCommandChangedFlags.Values;

        /// <summary>Suppresses the execution of the command when the selection changes.</summary>
        public bool PreventCommandExecution { get; set; }

        public CoUseWaitCursorEnum UseWaitCursorEnum { get; set; }

        [Browsable(false)]
        public Image Image
        {
            get { return mImage; }
            set { mImage = value; }
        }

        [Browsable(false)]
        public bool ToggleState
        {
            get { return mToggleState; }
            set { mToggleState = value; }
        }

        /// <summary>
        /// Fills the items with the command's values and selects the one whose toggle state is set.
        /// </summary>
        public void CreateValueList()
        {
            mPreventCommandExecution = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                if (mCommand == null)
                {
                    // Returning inside try still runs finally, so EndUpdate and the flag reset
                    // happen for a null command too.
                    return;
                }
                int selectedIndex = -1;
                for (int i = 0; i < mCommand.Values.Count; i++)
                {
                    CoCommandValue value = mCommand.Values[i];
                    Items.Add(value);
                    // Only the first value with a set toggle state is selected; with none, index
                    // -1 leaves no selection. Example: toggle states false, true, true select
                    // index 1.
                    if (selectedIndex < 0 && value.ToggleState == true)
                    {
                        selectedIndex = i;
                    }
                }
                SelectedIndex = selectedIndex;
            }
            finally
            {
                EndUpdate();
                mPreventCommandExecution = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The base runs first so the event is raised in any case; the command then runs only
            // for a selection made outside this class, with a command and processor present and an
            // item selected.
            if (mPreventCommandExecution || PreventCommandExecution || DisableCommand || mCommand == null || ControlCommandProcessor == null || SelectedIndex < 0)
            {
                return;
            }
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                // The index sent matches the value's position in mCommand.Values; for example,
                // picking the third item executes with index 2.
                ControlCommandProcessor.DoExecuteCommand(mCommand, new CoCommandValueListBaseParameters(SelectedIndex));
            }, UseWaitCursorEnum);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mCommandView.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
