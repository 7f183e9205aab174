namespace dramevel.ip.bi.pioneer.common.commands
{
    #region Delegates

    /// <summary>
    /// This is an event hanlder called by any undo/redo view.
    /// </summary>
    /// <param name="iSender">The class of the undo/redo view implementing the <see cref="ICoUndoRedoView"/> Interface.</param>
    /// <param name="iSteps">Number of steps to undo or redo.</param>
    public delegate void UndoRedoEventHandler(ICoUndoRedoView iSender, int iSteps);

    #endregion


    // ---------


    #region Public Interface ICoUndoRedoView 

    /// <summary>
    /// The interface implemented by all types of undo/redo views types
    /// </summary>
    public interface ICoUndoRedoView
    {
        /// <summary>
        /// Event handler for the undo/redo functionality
        /// </summary>
        event UndoRedoEventHandler UndoClick;
        /// <summary>
        /// Event handler for the redo button
        /// </summary>
        event UndoRedoEventHandler RedoClick;

        /// <summary>
        /// undo add method
        /// </summary>
        void UndoAdd(string iText);
        /// <summary>
        /// undo remove method
        /// </summary>
        void UndoRemove();
        /// <summary>
        /// undo clear method
        /// </summary>
        void UndoClear();

        /// <summary>
        /// redo add method
        /// </summary>
        void RedoAdd(string iText);
        /// <summary>
        /// redo remove metrhod
        /// </summary>
        void RedoRemove();
        /// <summary>
        /// redo clear method
        /// </summary>
        void RedoClear();
    }

    #endregion
}
