namespace dramevel.ip.bi.pioneer.powerpoint.contextEntries
{
    using System;
    using common.commands;
    using common.models;
    using common.views;
    using core.models;
    /// <summary>
    /// The implementation of the context entry that acts as empty selectable instance within our selectable
    /// context.
    /// </summary>
    [Serializable]
    class PaEmptyContextEntry : ICoSelectable
    {

        /* F I E L D S */

        /// <summary>
        /// The model that belongs to this context entry.
        /// </summary>
        [NonSerialized]
        private ICoModel mModel;

        /* P R O P E R T I E S */

        /// <summary>
        /// Gets / sets the key of the instance.
        /// </summary>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public string Key
        {
            get
            {
                // The empty entry has no identity. Setting the key is ignored, so it always reads
                // as empty.
                return "";
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the item in the underlying Command Pattern that this instance sees its parent.
        /// </summary>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public ICoModel ModelObject
        {
            get
            {
                // Each read returns a new out-of-context model, and the stored field is never
                // exposed. Setting it is ignored.
                return new CrOutOfContext();
            }
            set
            {
            }
        }

        /// <summary>
        /// Checks if a command is allowed to be executed on this data.
        /// </summary>
        /// <param name="iCommand">The command to be checked.</param>
        /// <param name="iCommandContext">The context the command is processed in.</param>
        /// <returns><c>true</c> if the command is allowed to be executed; otherwise <c>false</c>.</returns>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // An empty selection blocks every command.
            return false;
        }

        /// <summary>
        /// Clones this instance and returns the clone.
        /// </summary>
        /// <returns>The clone of this instance.</returns>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public ICoSelectable Clone()
        {
            PaEmptyContextEntry clone = (PaEmptyContextEntry)(this.MemberwiseClone());
            // MemberwiseClone already copies this reference, so this assignment changes nothing.
            clone.mModel = this.mModel;
            return clone;
        }
    }
}
