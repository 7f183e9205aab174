/*
 * Lists context menu entries: rename, delete, a separator and refresh.
 */
namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    internal enum ContextMenuEntries
    {
        Rename,
        Delete,
        Separator,
        Refresh
    }
}
