/*
 * Support command that opens the DPI information dialog with the Office window as its owner, while
 * the thread runs in system-aware DPI mode. The DPI context applies only inside the using block,
 * which covers the dialog's whole modal lifetime. The command is not undoable and does not mark
 * the document as changed.
 */
using System;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.commands;

using static DrameVel.Cof.Framework.Utilities.PInvoke.Enums.DpiAwarenessContexts;

namespace BiExcelBase.commands.Support.Dpi
{
    [Serializable]
    public class SupportCommandShowDpiDialogSaWithOwner : CoCommandBase
    {
        public SupportCommandShowDpiDialogSaWithOwner(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogSaWithOwner", -1, "Show DPI Information Dialog SA with Owner");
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
            // The context is entered before the dialog is created, so the dialog's windows are
            // created under system-aware DPI.
            using (new ThreadDpiContextBlock(DPI_AWARENESS_CONTEXT_SYSTEM_AWARE))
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
