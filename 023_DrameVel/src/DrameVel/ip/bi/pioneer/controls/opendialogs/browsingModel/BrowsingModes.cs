/*
 * Selects whether browsing opens or saves a document or opens a tree filter.
 */
namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public enum BrowsingModes
    {
        OpenDocument,
        SaveDocument,
        OpenTreeFilter
    }
}
