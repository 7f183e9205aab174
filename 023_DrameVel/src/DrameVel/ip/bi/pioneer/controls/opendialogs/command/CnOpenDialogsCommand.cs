using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.command
{
    /// <summary>
    ///     Open Dialog Command.
    /// </summary>
    [Serializable]
    public class CnOpenDialogsCommand : CoCommandBase, ICoObjectParameterOwner
    {
        /// <summary>
        /// Actions the open and save dialogs raise; the command stores only the action and its
        /// parameter, so each handler decides what Parameter holds for its action.
        /// </summary>
        public enum ActionEnum
        {
            /// <summary>
            ///     Empty.
            /// </summary>
            NULL,

            /// <summary>
            /// Raised before Next runs, so a handler can still inspect or change the selection
            /// before the dialog moves on.
            /// </summary>
            BeforeNext,

            Next,

            Back,

            Search,

            ConnList_Sort,

            SearchList_Sort,

            WsList_Sort,

            FolderList_BeforeExpand,

            ConnDropdown_SelectionChanged,

            FolderDropdown_SelectionChanged,

            TabSelectionChanged,

            DialogLoad,

            TreeMode_Selected,

            /// <summary>
            /// Selection changed in available boe formats Dropdown. Now refresh the file list in boe document open dialog.
            /// </summary>
            AvailableBoeFormatsDropdown_SelectionChanged,

            /// <summary>
            /// Selection changed in available leaf filter Dropdown. Now refresh the leaf filter start with criteria list.
            /// </summary>
            LeafFilterSelectionChanged,

            /// <summary>
            /// Enter pressed in available leaf filter Dropdown. Now refresh the leaf filter start with criteria list.
            /// </summary>
            LeafFilterEnterPressed
        }

        /// <summary>
        ///     Holds the Parameter argument for a particular action.
        /// </summary>
        private object _parameter;

        private string _controlId;
        /// <summary>
        /// Stored on the command but not copied by Clone, so a cloned command starts with false.
        /// </summary>
        private bool _forceRefreshSystems;
        /// <summary>
        /// The internal open dialog action
        /// </summary>
        private ActionEnum _action;

        /// <summary>
        ///     Get / set the parameter used for the action.
        /// </summary>
        public object Parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }

        /// <summary>
        /// Id of calling control
        /// </summary>
        public string ControlId
        {
            get { return _controlId; }
            set { _controlId = value; }
        }

        /// <summary>
        /// Signalizes that the list of systems has and can be refreshed
        /// </summary>
        public bool ForceRefreshSystems
        {
            get { return _forceRefreshSystems; }
            set { _forceRefreshSystems = value; }
        }

        /// <summary>
        /// The base class takes the processor that will run this command.
        /// </summary>
        public CnOpenDialogsCommand(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Define the open dialog action for a particular action
        /// </summary>
        public ActionEnum Action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// Command processing
        /// </summary>
        /// <returns>Processing success indication</returns>
        protected override bool ExecuteCommand()
        {
            // Always reports success; the command only carries the action, its parameter and the
            // control id to whoever handles it.
            return true;
        }

        /// <summary>
        /// The log line names only the action, so the parameter and control id never reach the log.
        /// </summary>
        public override string GetLogFileContent()
        {
            return string.Format("OpenDialogCommand Action: {0}", _action);
        }

        /// <summary>
        /// Init new class instance after deserialization.
        /// </summary>
        protected override void Init()
        {
            // Setup runs here and not in the constructor because it must also run after
            // deserialization.
            Init("dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand", 0, "OpenDialogsCommand");
            
            // Not context dependent and does not clear queued messages, so opening a dialog leaves
            // pending messages in place.
            IsContextDependent = false;
            IsClearingMessageQueue = false;
        }

        protected override void Clone(CoCommandBase baseCommand)
        {
            // Only Parameter is copied from the source; Action, ControlId and ForceRefreshSystems
            // keep the values this instance already has.
            base.Clone(baseCommand);

            if (baseCommand is CnOpenDialogsCommand cnOpenDialogsCommand)
            {
                Parameter = cnOpenDialogsCommand.Parameter;
            }
        }
    }
}
