/*
 * A menu toggle for showing the navigation pane's property view, based on a boolean setting taken
 * from the navigation pane configuration. The setting is bound in Init, carried over in Clone, and
 * the command is disabled when no task pane is active or no setting is available.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.Configuration;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandTogglePanePropertyDisplay : CrCommandToggleBoolSetting
    {
        /// <summary>
        /// Binds the localized caption and the command name, then the overload below sets the flags
        /// and the setting.
        /// </summary>
        protected override void Init()
        {
            var name = CoLanguageOptions.GetLocalizedText("cmd.NavShowProperties", "Show Property View");
            Init("dramevel.ip.bi.pioneer.controls.command.NavShowProperties", -1, name);
            
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            Enabled = true;
            ForceUpdateCommandState = true;
            var config = new NavPaneConfiguration();
            // A fresh NavPaneConfiguration supplies the setting object that the base toggle reads
            // and writes.
            mSetting = config.ShowProperties;
        }
        
        public CnCommandTogglePanePropertyDisplay(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor) {}

        public CnCommandTogglePanePropertyDisplay(CoCommandBase iCommand)
            : base(iCommand) {}

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            // The clone gets the same setting object, because it is assigned in Init rather than
            // copied by the base clone.
            CrCommandToggleBoolSetting command = (CrCommandToggleBoolSetting) base.Clone(iCommandContext);
            command.mSetting = mSetting;
            return command;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            ICnTaskpaneManager tpm = CnSession.Instance.TaskpaneManager;
            // Any of the three missing disables the command before the base update runs; otherwise
            // the base class sets the rest of the state.
            if (tpm == null || tpm.GetActiveTaskpane() == null || mSetting == null)
            {
                Enabled = false;
                return;
            }
            Enabled = true;

            base.UpdateVisibleState(iCommandContext);
        }
    }
}
