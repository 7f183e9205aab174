using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.workspaces.command
{
    /// <summary>
    /// Command for get or open a workspace
    /// </summary>
    [Serializable]
    public class CnWsWizardCommand : CoCommandBase, ICoObjectParameterOwner
    {
        /// <summary>
        /// Where this command should executed
        /// </summary>
        public enum ActionEnum
        {
            /// <summary>
            /// Action is null
            /// </summary>
            NULL,

            /// <summary>
            /// Action is executed in the next page
            /// </summary>
            Next,

            /// <summary>
            /// Action is executed in the back page
            /// </summary>
            Back,

            /// <summary>
            /// Action is executed when the status changed
            /// </summary>
            StatusChanged
        };

        #region ICoObjectParameterOwner Members
        /// <summary>
        /// Only need for the properties window in the workbench
        /// </summary>
        public object Parameter
        {
            get { return mParameter; }
            set { mParameter = value; }
        }
        #endregion

        #region Members

        /// <summary>
        /// Specifies the wizard action of this command
        /// </summary>
        private ActionEnum mAction;

        /// <summary>
        /// The class is [Serializable] and this field is not marked [NonSerialized]. Whatever is
        /// stored here is serialized with the command and must itself be serializable.
        /// </summary>
        private object mParameter;
        #endregion

        /// <summary>
        /// It keeps track of the action in this command
        /// </summary>
        public ActionEnum Action
        {
            get { return mAction; }
            set { mAction = value; }
        }

        /// <summary>
        /// Creates a new instance of CnWsWizardCommand
        /// </summary>
        /// <param name="iCommandProcessor">The command processor instance</param>
        public CnWsWizardCommand(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        #region Methods

        /// <summary>
        /// Will call to execute this command
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteCommand()
        {
            // Execution has no effect of its own and always reports success; the command only
            // carries Action and Parameter.
            return true;
        }

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            string name = "WsWizardCommand";
            // Registered under the full name string and the short name above.
            Init("dramevel.ip.bi.pioneer.controls.workspaces.CnWsWizardCommand", 0, name);
            IsContextDependent = false;
            IsClearingMessageQueue = false;
        }

        /// <summary>
        /// Clones this command
        /// </summary>
        /// <param name="iCommand"></param>
        protected override void Clone(CoCommandBase iCommand)
        {
            base.Clone(iCommand);
            // Only Parameter is copied by this override; Action is not copied here.
            if (iCommand is CnWsWizardCommand)
                Parameter = (iCommand as CnWsWizardCommand).Parameter;
        }
        #endregion
    }
}
