/*
 * Connects tab controls to a shared command processor. InitializeCommandsHandler registers a
 * single tab-selected command per processor. TabChanged fills that command with the control's
 * selected index and name, then executes it through the control's processor. The command does no
 * work when executed and only carries those two values. It must be registered on a control's
 * processor before TabChanged has any effect; otherwise the lookup returns null and the call does
 * nothing.
 */
using dramevel.ip.bi.pioneer.common.commands;
using System;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnTabChangeByCommandImpl
    {
        // Constants
        public const string COMMAND_TAB_SELECTED = "cmd.TabSelected";

        //Member variables
        private ICnTabChangeByCommand mTabControlCommand;

        public CnTabChangeByCommandImpl(ICnTabChangeByCommand iTabControlCommand)
        {
            mTabControlCommand = iTabControlCommand;
        }

        #region Internal Methods

        /// <summary>
        /// Creates the commands for this control
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
            //Create the command objects
            CommandTabSelected triggerTabSelected = new CommandTabSelected(iCommandProcessor);

            //Register the commands
            CoCommandBase cmd = iCommandProcessor.GetCommand(triggerTabSelected.Name);
            // Registers only when no command with this name exists, so several tab controls
            // sharing one processor reuse the first instance instead of adding duplicates.
            if (cmd == null)
            {
                iCommandProcessor.AddCommand(triggerTabSelected);
            }
        }

        //Executes the tab selected command for the given tab control
        public void TabChanged(ICnTabChangeByCommand iTabControl)
        {
            if (iTabControl != null)
            {
                if (iTabControl.ControlCommandProcessor != null)
                {
                    // The as-cast yields null when the name is unregistered or is bound to a
                    // command of another type, and in that case nothing runs.
                    CommandTabSelected cmdTabSelected = iTabControl.ControlCommandProcessor.GetCommand(COMMAND_TAB_SELECTED) as CommandTabSelected;
                    if (cmdTabSelected != null)
                    {
                        // The shared instance is overwritten on every change, so it always holds
                        // the values of the most recent tab change.
                        cmdTabSelected.SelectedTab = iTabControl.SelectedIndex;
                        cmdTabSelected.SenderName = iTabControl.Name;
                        iTabControl.ControlCommandProcessor.DoExecuteCommand(cmdTabSelected);
                    }
                }
            }
        }

        #endregion

        #region COMMANDS
        [Serializable]
        public class CommandTabSelected : CoCommandBase
        {
            //Member variables
            private int mSelectedTab = -1;

            /// <summary>
            /// Like the selected tab's -1, this empty name stays until TabChanged assigns real
            /// values before execution.
            /// </summary>
            private string mSenderName = "";

            public CommandTabSelected(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            public int SelectedTab
            {
                get { return mSelectedTab; }
                set { mSelectedTab = value; }
            }

            public string SenderName
            {
                get { return mSenderName; }
                set { mSenderName = value; }
            }

            protected override void Init()
            {
                // Passes COMMAND_TAB_SELECTED, the same key TabChanged looks the command up by.
                Init(CnTabChangeByCommandImpl.COMMAND_TAB_SELECTED, -1, "TabSelected");
                IsClearingMessageQueue = false;
                PreventRedisplay = true;
            }

            protected override bool ExecuteCommand()
            {
                //Nothing to do for the command envoker
                return true;
            }
        }
        #endregion
    }
}
