/*
 * Toggles whether the active application pauses its refresh, each time the command runs with a
 * view in context. Init registers the command name and text, marks it as not context dependent and
 * as changing, and always leaves it visible and enabled. The Checked property is a plain stored
 * flag; ExecuteCommand neither reads nor writes it.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CnCommandDisconnectTaskpane : CoCommandBase
    {
        private bool mChecked = false;

        /// <summary>
        /// initialization
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.disconnectTaskpane", -1, "Synchronize Grid");
        }

        /// <summary>
        /// initialization with given arguments
        /// </summary>
        /// <param name="iName"></param>
        /// <param name="iIconId"></param>
        /// <param name="iText"></param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Not context dependent, so the command's availability does not follow the current
            // selection; Visible and Enabled are set to true once here and nothing below changes
            // them.
            IsContextDependent = false;
            IsChanging = true;

            // Menu Button can be seen
            Visible = true;
            Enabled = true;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public CnCommandDisconnectTaskpane(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public CnCommandDisconnectTaskpane(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public bool Checked
        {
            get
            {
                return mChecked;
            }
            set
            {
                mChecked = value;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool lResult = true;

            // The toggle only happens when a context with a first view exists; without one the
            // command does nothing and still reports success.
            if ((CommandContext != null) && (CommandContext.FirstView != null))
            {
                var lModelApplication = CnSession.Instance.ActiveApplication;
                // Flipping the current value means consecutive executions alternate between paused
                // and resumed, so two runs return the application to its starting state.
                lModelApplication.IsRefreshPaused = !lModelApplication.IsRefreshPaused;
            }

            // lResult is never set to false, so execution always reports success.
            return lResult;
        }
    }
}
