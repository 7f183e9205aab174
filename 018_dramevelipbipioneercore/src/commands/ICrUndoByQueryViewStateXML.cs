/*
 * Exposes the CrUndoQueryViewStateChange object that belongs to the implementing type.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    public interface ICrUndoByQueryViewStateXML
    {
        CrUndoQueryViewStateChange UndoQueryViewStateChange { get; }
    }
}
