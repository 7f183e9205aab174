namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  ///   Class that collects informations that comments will be synchronized in case of an undo or redo.
  ///   This info will be evaluated by the ICoCommandView interfaces to determine 
  ///   whether the comments has to be restored or the message queue needs to be cleared.
  /// </summary>
  public class CoUndoRedoInfo
  {
    //--------------------------------------------------------
    // Attributes
    //

    #region Attributes

    /// <summary>Whether comments are synchronized</summary>
    protected bool pSyncComments;

    /// <summary>Whether the message queue is cleared</summary>
    protected bool pIsClearingMessageQueue;

    #endregion Attributes

    /// <summary>
    ///   Gets a value indicating whether [sync comments].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [sync comments]; otherwise, <c>false</c>.
    /// </value>
    public bool SyncComments
    {
      get { return pSyncComments; }
      set { pSyncComments = value; }
    }

    /// <summary>
    ///   Gets a value indicating whether this instance is command skipable.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is command skipable; otherwise, <c>false</c>.
    /// </value>
    public bool IsClearingMessageQueue
    {
      get { return pIsClearingMessageQueue; }
      set { pIsClearingMessageQueue = value; }

    }
    /// <summary>
    /// Initializes a new instance of the <see cref="CoUndoRedoInfo" /> class.
    /// </summary>
    /// <param name="iSyncComments">if set to <c>true</c> [i sync comments].</param>
    /// <param name="iIsClearingMessageQueue">if set to <c>true</c> [i is command skipable].</param>
    public CoUndoRedoInfo (bool iSyncComments, bool iIsClearingMessageQueue)
    {
      // The constructor sets both flags through the properties, so all writes go through the same
      // path.
      SyncComments = iSyncComments;
      IsClearingMessageQueue = iIsClearingMessageQueue;
    }

    /// <summary>
    /// Updates the command properties.
    /// </summary>
    /// <param name="iCommand">The i command.</param>
    public void UpdateCommandProperties (CoCommandBase iCommand)
    {
      // This overwrites both flags on the command instead of merging them, so a value of true
      // already on the command is lost when the info holds false. A null command throws.
      iCommand.IsSyncComments = SyncComments;
      iCommand.IsClearingMessageQueue = IsClearingMessageQueue;
    }
  }
}
