namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// A COM add-in registered in the office program.
    /// </summary>
    public interface ICOMAddIn
    {
        /// <summary>
        /// Whether the add-in is loaded; setting it loads or unloads the add-in.
        /// </summary>
        bool Connect { get; set; }

        /// <summary>
        /// The automation object the add-in hands out, null until it has one.
        /// </summary>
        object Object { get; }

        /// <summary>
        /// ProgId the add-in is registered under.
        /// </summary>
        string ProgId { get; }
    }
}
