using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;
using System;

namespace BiControls.Commands
{
    /// <summary>
    /// This command records which kind of filter-restriction change the user made, held in Action
    /// and ArgumentName; executing it has no other effect.
    /// </summary>
    [Serializable()]
    public class CnCommandRestrictionDialogHelper : CoCommandBase
    {
        public const string CommandName = "dramevel.ip.bi.pioneer.controls.command.RestrictionEditorHelperCommand";

        /// <summary>
        /// Starts as Undefined, the first enum value, until a caller sets Action.
        /// </summary>
        private ActionName mAction;

        private string mArgumentName;
        /// <summary>
        /// Define the name of the action that can be passed
        /// as an argument.
        /// </summary>
        public enum ActionName 
        {
            /// <summary>
            /// Undefined
            /// </summary>
            Undefined,
            /// <summary>
            /// The user has delete a dimension on the Filter Pane.
            /// It can be chain dependent.
            /// </summary>
            DeleteDimensionRestriction,
            /// <summary>
            /// The user has add a dimension on the Filter Pane.
            /// It can be chain dependent. 
            /// </summary>
            AddDimensionRestriction,
            /// <summary>
            /// The user has manually change an existing restriction
            /// </summary>
            ChangeDimensionSelection,
        }

        /// <summary>
        /// Basic constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public CnCommandRestrictionDialogHelper(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Initialization of strings
        /// </summary>
        protected override void Init()
        {
            string text = "CommandRestrictionDialogHelper";
            // Icon id 0 is used here, whereas the rename command passes -1.
            Init(CommandName, 0, text);   // RestrictionEditorHelperCommand
            IsContextDependent = false;
            // Messages already queued are kept when this command runs, so running this helper does
            // not discard messages from the change it records.
            IsClearingMessageQueue = false;
        }

        protected override bool ExecuteCommand()
        {
            // In its current implementation, this command is a fail-safe mechanism not
            // meant to do anything once executed. It's just a helper command.
            return true;
        }

        public ActionName Action
        {
            get { return mAction; }
            set { mAction = value; }
        }

        public string ArgumentName
        {
            get { return mArgumentName; }
            set { mArgumentName = value; }
        }
    }
}
