namespace DrameVel.Cof.Core.Help
{
    /// <summary>
    /// This interface can be implemented if you want to use CofHelp
    /// </summary>
    public interface IHelpParamsProvider
    {
        /// <summary>
        /// Gets the HelpParams.
        /// </summary>
        IHelpParams HelpParams { get; }

    }
}
