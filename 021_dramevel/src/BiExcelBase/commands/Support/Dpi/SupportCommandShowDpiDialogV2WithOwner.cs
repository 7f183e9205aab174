/*
 * Support command that opens the DPI information dialog with the Office window as its owner,
 * inside the default WPF DPI context block instead of a fixed system-aware context. It is not
 * undoable and does not mark the document as changed.
 */
using System;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.commands;

namespace BiExcelBase.commands.Support.Dpi
{
    [Serializable]
    public class SupportCommandShowDpiDialogV2WithOwner : CoCommandBase
    {
        public SupportCommandShowDpiDialogV2WithOwner(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogV2WithOwner", -1, "Show DPI Information Dialog V2 with Owner");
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
            // The block covers both creating and showing the dialog, and is left only after the
            // modal dialog has closed and been disposed.
            using (new DefaultWpfDpiContextBlock())
            {
                using (var dialog = new Views.Dialogs.Support.DpiInformationDialog())
                {
                    dialog.SetOfficeWindowAsOwner = true;
                    dialog.ShowDialog();
                }
            }
            
            return true;
        }

        /// <summary>
        /// Enabled and visible whatever the command context holds, so it can be run at any time.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            Enabled = true;
            Visible = true;
        }
    }
}
