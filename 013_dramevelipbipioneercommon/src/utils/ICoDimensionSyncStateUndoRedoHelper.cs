namespace dramevel.ip.bi.pioneer.common.utils
{
    /// <summary>
    /// A helper that keeps the dimension synchronization state of a paste target for its undo and
    /// redo. Handed out and taken back by <see cref="ICoSyncUndoRedoHelperRetriever"/>.
    /// </summary>
    public interface ICoDimensionSyncStateUndoRedoHelper
    {
    }
}
