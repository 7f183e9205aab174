namespace DrameVel.Cof.Interfaces.Command
{
    /// <summary>
    /// Dialog command in addition to commanding
    /// </summary>
    public interface IDialogCommanding : ICommanding
    {
        /// <summary>
        /// Occurs when [dialog OK].
        /// </summary>
        event CommandGlobals.DialogEventHandler DialogOK;
        /// <summary>
        /// Occurs when [dialog cancel].
        /// </summary>
        event CommandGlobals.DialogEventHandler DialogCancel;
        /// <summary>
        /// Occurs when [dialog abort].
        /// </summary>
        event CommandGlobals.DialogEventHandler DialogAbort;
        /// <summary>
        /// Occurs when [dialog shown].
        /// </summary>
        event CommandGlobals.DialogEventHandler DialogShown;
        /// <summary>
        /// Occurs before the dialog is disposed.
        /// </summary>
        event CommandGlobals.DialogCommandingFactoryHandler BeforeDispose;

        /// <summary>
        /// Raises the dialog shown.
        /// </summary>
        void RaiseDialogShown();

        /// <summary>
        /// Dos the dialog close commanding.
        /// </summary>
        /// <param name="iDelegate">The i delegate.</param>
        void DoDialogCloseCommanding(CommandGlobals.DialogCloseDelegate iDelegate);
        /// <summary>
        /// Dos the dialog open commanding.
        /// </summary>
        /// <param name="iDelegate">The i delegate.</param>
        void DoDialogOpenCommanding(CommandGlobals.DialogOpenDelegate iDelegate);
    }
}
