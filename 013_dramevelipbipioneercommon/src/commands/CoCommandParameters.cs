namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// represents generic command execution parameters. Derive from this class to create command specific parameters
    /// that are passed to commands that are executed via ICommand binding from WPF controls
    /// </summary>
    public class CoCommandParameters
    {
        /// <summary>
        /// Shared instance that carries no parameters.
        /// </summary>
        public static readonly CoCommandParameters Empty = new CoCommandParameters();
    }
}
