/*
 * Command that toggles the navigation pane's dimension grouping setting. Init takes the setting
 * from a new NavPaneConfiguration, and the setting is passed on to every clone. The command is
 * enabled only when a task pane is active and the setting exists; only then does the inherited
 * state update run.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandTogglePaneGroupedDimensions : CrCommandToggleBoolSetting
    {
        protected override void Init()
        {
            string txt = CoLanguageOptions.GetLocalizedText("cmd.NavShowGroupedDimensions", "Show Dimension Grouping");

            Init("dramevel.ip.bi.pioneer.controls.command.NavShowGroupedDimensions", -1, txt);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.Visible = true;
            this.Enabled = true;
            this.ForceUpdateCommandState = true;

            NavPaneConfiguration navigationConfig = new NavPaneConfiguration();
            // mSetting is the inherited field that the toggle works on, read here from a new
            // configuration object.
            mSetting = navigationConfig.ShowGroupedDimensions;
        }

        public CnCommandTogglePaneGroupedDimensions(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandTogglePaneGroupedDimensions(CoCommandBase iCommand) : base(iCommand) { }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {

            CrCommandToggleBoolSetting cmd = (CrCommandToggleBoolSetting)base.Clone(iCommandContext);
            // The setting is copied onto the clone explicitly, so the clone toggles the same
            // setting as this command.
            cmd.mSetting = this.mSetting;
            return cmd;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            ICnTaskpaneManager taskpaneManager = CnSession.Instance.TaskpaneManager;

            // Any missing piece disables the command and skips the inherited update; otherwise the
            // command is enabled before the base runs.
            if (taskpaneManager == null || taskpaneManager.GetActiveTaskpane() == null || mSetting == null)
            {
                this.Enabled = false;
                return;
            }
            else
                this.Enabled = true;

            base.UpdateVisibleState(iCommandContext);
        }
    }

}
