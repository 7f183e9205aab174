namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// COMMAND PROCESSOR EVENTS ---
    /// Contains the arguments of the <see cref="CoCommandProcessor.ProcessingFinishedEvent"/> event of the <see cref="CoCommandManager"/>.
    /// The class implements the <see cref="CoEventArgs"/> class.
    /// </summary>
    public class CoProcessingFinishedEventArgs : CoEventArgs
    {
        /// <summary>
        /// Read-only after construction, so handlers of the finished event cannot swap the command.
        /// </summary>
        private CoCommandBase mCommand;
        /// <summary>
        /// True when a started-event handler cancelled, so the command body did not run and only
        /// post-processing follows.
        /// </summary>
        private bool          mProcessingStartedSkipped;

        /// <summary>
        /// Gets the instance of the <see cref="CoCommandBase"/> command that is being executed.
        /// </summary>
        public CoCommandBase Command
        {
            get 
            { 
                return mCommand; 
            }
        }

        /// <summary>
        /// Gets the flag that defines if the processing of the command has been skipped due to the cancelation in <see cref="CoProcessingStartedEventArgs"/>.
        /// </summary>
        public bool ProcessingStartedSkipped
        {
            get 
            { 
                return mProcessingStartedSkipped; 
            }
        }

        /// <summary>
        /// Hides the default- and strugner- Costructors.
        /// </summary>
        private CoProcessingFinishedEventArgs() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="CoProcessingFinishedEventArgs"/> class.
        /// </summary>
        /// <param name="iCommand">The instance of the <see cref="CoCommandBase"/> command that is being executed.</param>
        /// <param name="iProcessingStartedSkipped">The flag that defines if the processing of the command has been skipped due to the cancelation in <see cref="CoProcessingStartedEventArgs"/></param>
        public CoProcessingFinishedEventArgs(CoCommandBase iCommand, bool iProcessingStartedSkipped)
        {
            mCommand = iCommand;
            // Both values are fixed here; the Empty instance keeps a null command and false.
            mProcessingStartedSkipped = iProcessingStartedSkipped;
        }

        /// <summary>
        /// Static Empty instance of the <see cref="CoProcessingFinishedEventArgs"/> class.
        /// </summary>
        public static readonly CoProcessingFinishedEventArgs Empty = new CoProcessingFinishedEventArgs();
    }
}
