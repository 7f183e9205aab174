/*
 * Switches the global key/text display between showing keys with text and showing text only, as an
 * undoable toggle command. Execute, Undo and Redo all flip the same static value in
 * CoDisplayUtils. UpdateVisibleState disables the command when no task pane is active and sets
 * Index from the current display mode.
 */
using System;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandTogglePaneTechnicalNames: CoCommandToggleBase
    {
        public CnCommandTogglePaneTechnicalNames(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor) {}

        public CnCommandTogglePaneTechnicalNames(CoCommandBase iCommand) 
                : base(iCommand) {}

        
        protected override void Init()
        {
            var name = CoLanguageOptions.GetLocalizedText("cmd.NavShowTechnialNames", "Show Technical Names");
            Init("dramevel.ip.bi.pioneer.controls.command.NavShowTechnicalNames", -1, name);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            Enabled = true;
            // Undo and Redo work because the toggle between two values is its own inverse.
            IsUndoable = true;
            ForceUpdateCommandState = true;

        }
        
        /// <summary>
        /// KeyText becomes Text, and any other value becomes KeyText, so a third mode also ends up
        /// as KeyText; the method always returns true.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (CoDisplayUtils.CurrentKeyTextDisplay == CoeKeyTextDisplay.KeyText)
            {
                CoDisplayUtils.CurrentKeyTextDisplay = CoeKeyTextDisplay.Text;
            }
            else
            {
                CoDisplayUtils.CurrentKeyTextDisplay = CoeKeyTextDisplay.KeyText;
            }
            return true;
        }
        
        /// <summary>
        /// Running the flip again restores the previous mode.
        /// </summary>
        public override bool Undo()
        {
            return ExecuteCommand();
        }

        public override bool Redo()
        {
            return ExecuteCommand();
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            ICnTaskpaneManager tpm = CnSession.Instance.TaskpaneManager;
            // The configuration setting is read only for the null check; the toggle itself works
            // on CoDisplayUtils.
            ITypedSetting<CoeKeyTextDisplay> setting = new UiCommonConfiguration().TextKeyDisplay;
            if (tpm == null || tpm.GetActiveTaskpane() == null || setting == null)
            {
                Enabled = false;
                return;
            }
            Enabled = true;

            // Index 1 marks the key-and-text state; every other mode maps to 0.
            if (CoDisplayUtils.CurrentKeyTextDisplay == CoeKeyTextDisplay.KeyText)
            {
                Index = 1;
            }
            else
            {
                Index = 0;
            }
            
            base.UpdateVisibleState(iCommandContext);
        }
    }
}
