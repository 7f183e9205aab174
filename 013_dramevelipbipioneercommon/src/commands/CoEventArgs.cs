using System;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Base class for all event args.
    /// </summary>
    public class CoEventArgs : EventArgs
    {
        /// <summary>
        /// A shared instance with no data, for raising events without arguments.
        /// </summary>
        public static readonly CoEventArgs Empty = new CoEventArgs();
    }
}
