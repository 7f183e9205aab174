namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Event arguments used by context changed event of views.
    /// </summary>
    public class CoContextChangedEventArgs : CoEventArgs
    {
        private CoCommandContext mCommandContext;

        /// <summary>
        /// command context property
        /// </summary>
        public CoCommandContext CommandContext
        {
            get
            {
                return mCommandContext;
            }

            set
            {
                mCommandContext = value;
            }
        }

        /// <summary>
        /// Private so that a context-less instance can only come from Empty.
        /// </summary>
        private CoContextChangedEventArgs()
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="iCommandContext">command context property</param>
        public CoContextChangedEventArgs(CoCommandContext iCommandContext)
        {
            mCommandContext = iCommandContext;
        }

        /// <summary>
        /// property that holds an empty context
        /// </summary>
        public static readonly CoContextChangedEventArgs Empty = new CoContextChangedEventArgs();
    }
}
