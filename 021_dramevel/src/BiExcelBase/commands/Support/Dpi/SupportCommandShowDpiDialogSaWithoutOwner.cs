/*
 * Support command that opens the DPI information dialog in system-aware DPI mode without setting
 * an owner. It differs from the with-owner command only in leaving SetOfficeWindowAsOwner unset.
 * It is not undoable and does not mark the document as changed.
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
    public class SupportCommandShowDpiDialogSaWithoutOwner : CoCommandBase
    {
        public SupportCommandShowDpiDialogSaWithoutOwner(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogSaWithoutOwner", -1, "Show DPI Information Dialog SA without Owner");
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
            // The context is entered before the dialog is created and is left only after the modal
            // dialog has closed and been disposed.
            using (new ThreadDpiContextBlock(DPI_AWARENESS_CONTEXT_SYSTEM_AWARE))
            {
                using (var dialog = new Views.Dialogs.Support.DpiInformationDialog())
                {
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
