namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Event arguments used by the ok event.
    /// </summary>
    public class CoCommandOKEventArgs : CoEventArgs
    {
        /// <summary>
        /// A shared instance with no data for the OK event.
        /// </summary>
        public static readonly CoCommandOKEventArgs Empty = new CoCommandOKEventArgs();
    }
}
