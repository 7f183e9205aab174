namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Event arguments used by model changed event of views.
    /// </summary>
    public class CoModelChangedEventArgs : CoEventArgs
    {
        /// <summary>
        /// A shared instance with no data for model-changed events.
        /// </summary>
        public static readonly CoModelChangedEventArgs Empty = new CoModelChangedEventArgs();
    }
}
