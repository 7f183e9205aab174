using System;

namespace DrameVel.Cof.Interfaces.Command
{
    /// <summary>
    /// Runs user actions inside a start and end pair and records exceptions so they can be raised
    /// again later.
    /// </summary>
    public interface ICommanding
    {
        /// <summary>
        /// Occurs when [command started].
        /// </summary>
        event CommandGlobals.CommandEventHandler CommandStarted;
        /// <summary>
        /// Occurs when [command ended].
        /// </summary>
        event CommandGlobals.CommandEventHandler CommandEnded;

        /// <summary>
        /// Occurs when [processing unhandled exception started].
        /// </summary>
        event CommandGlobals.UnhandledExceptionEventHandler ProcessingUnhandledExceptionStarted;

        /// <summary>
        /// Gets the stored exception.
        /// </summary>
        /// <value>
        /// The stored exception.
        /// </value>
        Exception StoredException { get; }
        /// <summary>
        /// Counter that is both readable and writable; callers adjust it directly, so increments
        /// and decrements must stay balanced.
        /// </summary>
        int CallbackCount { get; set; }

        /// <summary>
        /// Does the commanding.
        /// </summary>
        /// <param name="iDelegate">The i delegate.</param>
        void DoCommanding(CommandGlobals.UserActionDelegate iDelegate);
        /// <summary>
        /// Starts the specified i type.
        /// </summary>
        /// <param name="iType">Type of the i.</param>
        void Start(CommandGlobals.CommandingType iType);
        /// <summary>
        /// Ends the specified i type.
        /// </summary>
        /// <param name="iType">Type of the i.</param>
        void End(CommandGlobals.CommandingType iType);

        /// <summary>
        /// Processes the unhandled exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        CommandGlobals.UnhandledExceptionDialogResult ProcessUnhandledException(Exception ex);
        /// <summary>
        /// Stores the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        void StoreException(Exception ex);
        /// <summary>
        /// Checks the throw exception.
        /// </summary>
        void CheckThrowException();
        /// <summary>
        /// Sets the undo info.
        /// </summary>
        void SetUndoInfo(string iTxt);
        /// <summary>
        /// Sets the trace info.
        /// </summary>
        void SetTraceInfo(string iTxt);
    }
}
