namespace DrameVel.Cof.Interfaces.COM
{
    /// <summary>
    /// Global service related to COM interaction
    /// </summary>
    public interface IComService
    {
        /// <summary>
        /// Blocks this instance. Blocks access from external application.
        /// </summary>
        void Block();

        /// <summary>
        /// Unblocks this instance. Allows access from external application.
        /// </summary>
        void Unblock();
    }
}
