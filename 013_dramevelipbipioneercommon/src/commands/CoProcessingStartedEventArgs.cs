namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// COMMAND PROCESSOR EVENTS ---
    /// Contains the arguments of the <see cref="CoCommandProcessor.ProcessingStartedEvent"/> event of the <see cref="CoCommandManager"/>.
    /// The class implements the <see cref="CoEventArgs"/> class.
    /// </summary>
    public class CoProcessingStartedEventArgs : CoEventArgs
    {
        /// <summary>
        /// Null until the public constructor assigns it; the shared Empty instance always carries a
        /// null command.
        /// </summary>
        private CoCommandBase mCommand;
        /// <summary>
        /// Defaults to false, so processing goes ahead unless a handler sets Cancel.
        /// </summary>
        private bool          mCancel;

        /// <summary>
        /// Sets the member that determines if the processing should be started or it should be skipped.
        /// </summary>
        public bool Cancel
        {
            // A handler setting this to true asks for the command to be skipped; the flag is
            // reported later as ProcessingStartedSkipped on the finished event.
            set
            {
                mCancel = value;
            }
            get
            {
                return mCancel;
            }
        }

        /// <summary>
        /// Gets the instance of the <see cref="CoCommandBase"/> command that is being executed.
        /// </summary>
        public CoCommandBase Command
        {
            get 
            { 
                return mCommand; 
            }
            set 
            { 
                mCommand = value; 
            }
        }

        /// <summary>
        /// Hides the default- and strugner- Costructors.
        /// </summary>
        private CoProcessingStartedEventArgs() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="CoProcessingStartedEventArgs"/> class.
        /// </summary>
        /// <param name="iCommand">The instance of the <see cref="CoCommandBase"/> command that is being executed.</param>
        public CoProcessingStartedEventArgs(CoCommandBase iCommand)
        {
            // Stored as passed; a null command is not rejected.
            mCommand = iCommand;
        }

        /// <summary>
        /// Static Empty instance of the <see cref="CoProcessingStartedEventArgs"/> class.
        /// </summary>
        public static readonly CoProcessingStartedEventArgs Empty = new CoProcessingStartedEventArgs();
    }
}
