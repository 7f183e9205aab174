namespace DrameVel.Cof.Interfaces.Command
{
    /// <summary>
    /// Factory for creating dialog commanding
    /// </summary>
    public interface IDialogCommandingFactory
    {
        /// <summary>
        /// Creates the dialog commanding.
        /// </summary>
        /// <returns></returns>
        IDialogCommanding CreateDialogCommanding();
    }
}
