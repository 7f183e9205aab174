/*
 * Toggles the add-in's task pane in the host Office application and keeps the command's toggle
 * state in step with the active pane's visibility. The command is enabled only while the context
 * resolves to an application model and an active task pane exists. Otherwise Deactivate clears
 * both its enabled and toggle state.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.Taskpane;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandShowPane : CoCommandBase
    {
        public CnCommandShowPane(CoCommandProcessor iCommandProcessor)
            : base((ICoCommandProcessor)iCommandProcessor)
        { }

        public CnCommandShowPane(CoCommandBase iCommand)
            : base(iCommand)
        { }

        protected override void Init()
        {
            Init(CoSharedConstants.ShowTaskpane, 169, CoLanguageOptions.GetLocalizedText("cmd.ShowTaskPane", "Task Panel"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            Enabled = true;
            IsForcingExecution = true;
            ForceUpdateCommandState = true;
            PreventRedisplay = true;
        }

        protected override bool ExecuteCommand()
        {
            try
            {
                // With no Office application, nothing is toggled and false is returned. An
                // exception from the toggle goes to the session's handler and also ends in false.
                if (CnSession.Instance.OfficeApplication != null)
                {
                    CrCofGlobals.CofApplication.TaskPaneManager.TogglePane("dramevel.ip.bi.pioneer");
                    return true;
                }
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
            }
            return false;
        }

        public override void UpdateVisibleState(CoCommandContext iContext)
        {
            ICnTaskpaneManager iTaskpaneManager = CnSession.Instance.TaskpaneManager;

            // Starts without outlook open needs the taskpane manager initialized
            // When this is the case the action is disabled
            if (iTaskpaneManager == null)
            {
                Deactivate();
                return;
            }

            // Having no active task pane deactivates the command, exactly as having no manager
            // does.
            CnAbstractTaskpaneBase tp = iTaskpaneManager.GetActiveTaskpane();
            if (tp != null)
            {
                CrModelApplication model = null;
                if (iContext != null)
                {
                    if (iContext.FirstView != null)
                    {
                        model = CrTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject);
                    }
                }
                bool enabled = model != null;

                Enabled = enabled;

                // Make sure the toggle state is not equal to the tp visibility when
                // we update the state.
                if (ToggleState == tp.Visible)
                    ToggleState = !tp.Visible;

                ToggleState = tp.Visible;
            }
            else
                Deactivate();
        }

        /// <summary>
        /// Both fallback paths share this method, so the disabled command never shows as toggled
        /// on.
        /// </summary>
        private void Deactivate()
        {
            Enabled = false;
            ToggleState = false;
        }
    }
}
