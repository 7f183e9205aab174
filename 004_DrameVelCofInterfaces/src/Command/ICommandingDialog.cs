namespace DrameVel.Cof.Interfaces.Command
{
    /// <summary>
    /// Represents a dialog with commanding
    /// </summary>
    public interface ICommandingDialog
    {
        /// <summary>
        /// The commanding used by this dialog to run its open and close actions and raise its
        /// dialog events.
        /// </summary>
        IDialogCommanding Commanding { get; }
    }
}
