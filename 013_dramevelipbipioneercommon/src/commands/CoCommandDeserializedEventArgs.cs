namespace dramevel.ip.bi.pioneer.common.commands
{
	/// <summary>
	/// EVENTS ---
	/// Contains the arguments of the <see cref="CoCommandManager.CommandDeserializedEvent"/> event of the <see cref="CoCommandManager"/>.
	/// The class implements the <see cref="CoEventArgs"/> class.
	/// </summary>
	public class CoCommandDeserializedEventArgs : CoEventArgs
	{
		/// <summary>
		/// Unlike the processing-finished args, this command is settable, so a handler may replace
		/// the deserialized instance.
		/// </summary>
		private CoCommandBase mCommand;
        
		/// <summary>
		/// Gets or sets the deserialized instance of the <see cref="CoCommandBase"/> command.
		/// </summary>
		public CoCommandBase Command
		{
			set
			{
				// Any handler can overwrite the value another handler set; the last write wins.
				mCommand = value;
			}
			get
			{
				return mCommand;
			}
		}

        /// <summary>
        /// Hides the default- and strugner- Costructors.
        /// </summary>
        private CoCommandDeserializedEventArgs() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="CoCommandDeserializedEventArgs"/> class.
        /// </summary>
		/// <param name="iCommand">The deserialized instance of the <see cref="CoCommandBase"/> command.</param>
        public CoCommandDeserializedEventArgs(CoCommandBase iCommand) 
		{
			// A null command is accepted as is; the Empty instance also holds null.
			mCommand = iCommand;
		}

        /// <summary>
        /// Static Empty instance of the <see cref="CoCommandDeserializedEventArgs"/> class.
        /// </summary>
		public static readonly CoCommandDeserializedEventArgs Empty = new CoCommandDeserializedEventArgs();
	}
}
