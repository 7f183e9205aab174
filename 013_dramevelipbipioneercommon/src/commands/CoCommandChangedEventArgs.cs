namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Event arguments used by command changed event of views.
    /// </summary>
    public class CoCommandChangedEventArgs : CoEventArgs
    {
        private CoeCommandChangedFlags mChangedProperty;

        /// <summary>
        /// Property indicating the changed property of the command.
        /// </summary>
        public CoeCommandChangedFlags ChangedProperty
        {
            get
            {
                return mChangedProperty;
            }

            set
            {
                mChangedProperty = value;
            }
        }

        /// <summary>
        /// Private so that an instance without a flag can only come from the shared Empty value.
        /// </summary>
        private CoCommandChangedEventArgs()
        {
        }

        /// <summary>
        /// The constructor for changed events.
        /// </summary>
        /// <param name="iChangedProperty">Property indicating the changed property of the command.</param>
        public CoCommandChangedEventArgs(CoeCommandChangedFlags iChangedProperty)
        {
            mChangedProperty = iChangedProperty;
        }

        /// <summary>
        /// Indicating an empty value of 'CoCommandChangedEventArgs'.
        /// </summary>
        public static readonly CoCommandChangedEventArgs Empty = new CoCommandChangedEventArgs();
    }
}
