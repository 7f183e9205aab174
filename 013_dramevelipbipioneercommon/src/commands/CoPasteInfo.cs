using System;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Structure to keep necessary information about what needs to be pasted to where
    /// </summary>
    [Serializable]
    public class CoPasteInfo
    {
        #region Accessors

        /// <summary>
        /// Gets or sets the source context - the information about what to paste
        /// </summary>
        public CoCommandContext SourceContext
        {
            // The source context describes what to paste; the paste commands set it to the command
            // manager's clipboard.
            get { return pSourceContext; }
            set { pSourceContext = value; }
        }

        /// <summary>
        /// Gets or sets the target context - the information where to paste
        /// </summary>
        public CoCommandContext TargetContext
        {
            // The target context describes where to paste; it is the command context when
            // executing and the queried context when updating state.
            get { return pTargetContext; }
            set { pTargetContext = value; }
        }

        /// <summary>
        /// Gets or sets the DropTarget of the source context
        /// </summary>
        public ICoModelPasteable DropTarget
        {
            // None of the paste commands shown sets the drop target, so it stays null when built
            // by them.
            get { return pDropTarget; }
            set { pDropTarget = value; }
        }

        /// <summary>
        /// Gets or sets the paste position
        /// </summary>
        public CoePastePosition PastePosition
        {
            // The position is one of Before, After and OnElement, as the paste commands set it.
            get { return pPastePosition; }
            set { pPastePosition = value; }
        }

        #endregion Accessors

        #region Internal Section

        #region Attribute declarations

        /// <summary>What to paste</summary>
        protected CoCommandContext pSourceContext;
        /// <summary>Target to paste to</summary>
        protected CoCommandContext pTargetContext;
        /// <summary>The dropTarget of the source context </summary>
        protected ICoModelPasteable pDropTarget;
        /// <summary>Relative paste position to the Target</summary>
        protected CoePastePosition pPastePosition;

        #endregion Attribute declarations

        #endregion Internal Section
    }
}
