/*
 * Support command that clears two stored SAC settings, the last selected system and the system
 * access info, by setting both to empty strings. It is not undoable, does not mark the document as
 * changed, and is enabled and visible in every context.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.common.Configuration;


namespace BiExcelBase.commands.Support.Dpi
{
    [Serializable]
    public class SupportCommandClearSacEditionLicensingSettings : CoCommandBase
    {
        public SupportCommandClearSacEditionLicensingSettings(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.commands.SupClearSacEditionLicensingSettings", -1, "Clear Licensing Settings");
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = false;
            IsChanging = false;
            IsUndoable = false;
            Visible = true;
        }

        protected override bool ExecuteCommand()
        {
            // Both values are overwritten with empty strings rather than deleted, and the command
            // reports success unconditionally.
            SacConfiguration.Instance.LastSelectedSacSystem.Value = string.Empty;
            SacConfiguration.Instance.SacSystemAccessInfo.Value = string.Empty;
            return true;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            Enabled = true;
            Visible = true;
        }
    }
}
