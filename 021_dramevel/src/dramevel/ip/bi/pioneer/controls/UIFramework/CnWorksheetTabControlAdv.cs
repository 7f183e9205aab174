/*
 * A Syncfusion tab control that passes each user tab switch to CnTabChangeByCommandImpl, and sets
 * the selection back when a tab-selected command for a control of the same name finishes
 * processing. The selection-changed handler is attached in the constructor. It is detached only
 * around that replayed assignment, so a replay is not reported as a new change. The command
 * processor reaches the helper through InitializeCommandsHandler.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    /// <summary>
    /// Tab control of the panes; a tab change is recorded as a command, like CnTabControl does.
    /// </summary>
    public class CnWorksheetTabControlAdv : TabControlAdv, ICnCommandEnabledControl, ICnTabChangeByCommand
    {
        private readonly CnTabChangeByCommandImpl mTabControlCommandImpl;

        public CnWorksheetTabControlAdv()
        {
            // The helper gets this control as ICnTabChangeByCommand and reads its Name and
            // SelectedIndex through the explicit members at the end.
            mTabControlCommandImpl = new CnTabChangeByCommandImpl(this);
            this.SelectedIndexChanged += CnWorksheetTabControlAdv_SelectedIndexChanged;
        }

        private void CnWorksheetTabControlAdv_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTabControlCommandImpl.TabChanged(this);
        }

        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Only a CommandTabSelected whose SenderName equals this control's Name is applied;
            // other commands, and commands of other tab controls, pass through unchanged.
            var lTabCommand = eventArgs.Command as CnTabChangeByCommandImpl.CommandTabSelected;
            if (lTabCommand != null && lTabCommand.SenderName.Equals(this.Name))
            {
                // The replayed selection is not recorded again as a new tab change.
                this.SelectedIndexChanged -= CnWorksheetTabControlAdv_SelectedIndexChanged;
                this.SelectedIndex = lTabCommand.SelectedTab;
                this.SelectedIndexChanged += CnWorksheetTabControlAdv_SelectedIndexChanged;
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
            mTabControlCommandImpl?.InitializeCommandsHandler(commandProcessor);
        }

        public CoCommandProcessor ControlCommandProcessor { get; set; }

        string ICnTabChangeByCommand.Name => this.Name;
        int ICnTabChangeByCommand.SelectedIndex => this.SelectedIndex;
    }
}
