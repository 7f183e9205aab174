namespace dramevel.ip.bi.pioneer.common.commands
{
	/// <summary>
	/// EVENTS ---
	/// Contains the arguments of the <see cref="CoCommandManager.ContextDeserializedEvent"/> event of the <see cref="CoCommandManager"/>.
	/// The class implements the <see cref="CoEventArgs"/> class.
	/// </summary>
	public class CoContextDeserializedEventArgs : CoEventArgs
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="CoContextDeserializedEventArgs"/> class.
        /// </summary>
        public CoContextDeserializedEventArgs()
            : this(null)
        { }

        /// <summary>
		/// Initializes a new instance of the <see cref="CoContextDeserializedEventArgs"/> class.
		/// </summary>
		/// <param name="iCommandContext">The deserialized instance of the <see cref="CoCommandContext"/> context.</param>
		public CoContextDeserializedEventArgs(CoCommandContext iCommandContext)
		{
			// Null when built through the parameterless constructor, which is how Empty is
			// created.
			mContext = iCommandContext;
		}

        /// <summary>
        /// Gets the deserialized instance of the <see cref="CoCommandContext"/> context.
        /// </summary>
        public CoCommandContext Context
		{
			get 
            { 
                return mContext; 
            }
		}

        /// <summary>
        /// Read-only from outside; the only way to set the context is the constructor.
        /// </summary>
        private CoCommandContext mContext;
        /// <summary>
        /// Static Empty instance of the <see cref="CoContextDeserializedEventArgs"/> class.
        /// </summary>
        public static readonly CoContextDeserializedEventArgs Empty = new CoContextDeserializedEventArgs();
	}


}
