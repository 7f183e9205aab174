/*
 * Holds process-wide static access points for the commanding service and the dialog commanding
 * factory. It also nests the delegates, event args and enums that the commanding and dialog
 * interfaces use in their signatures. Both static properties are plain auto-properties with no
 * locking or null check. They stay null until startup code assigns them, and any later assignment
 * replaces the instance for every caller at once.
 */
using System;

namespace DrameVel.Cof.Interfaces.Command
{
    /// <summary>
    /// Global commanding access and commanding types
    /// </summary>
    public class CommandGlobals
    {
        public static ICommanding Commanding { get; set; }

        public static IDialogCommandingFactory DialogCommandingFactory { get; set; }

        public class CommandingEventArgs : EventArgs
        {
            public CommandingType CommandingType { get; set; }
        }

        public delegate void CommandEventHandler(object sender, CommandingEventArgs iEventArgs);

        public enum CommandingType
        {
            Default,
            OpenDialog,
            CloseDialog
        }

        public delegate DialogResult DialogCloseDelegate();

        public delegate void DialogCommandingFactoryHandler(object sender, EventArgs iEventArgs);

        public delegate void DialogEventHandler(object sender, EventArgs iEventArgs);

        public delegate void DialogOpenDelegate();

        public enum DialogResult
        {
            OK,
            Cancel,
            Abort,
            RemainOpen
        }

        public enum UnhandledExceptionDialogResult
        {
            Ok,
            Restart
        }

        public delegate void UnhandledExceptionEventHandler(object sender, EventArgs iEventArgs);

        public delegate void UserActionDelegate();
    }
}
