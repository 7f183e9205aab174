/*
 * Tells whether a cache folder comes from settings or from the default path.
 */
namespace dramevel.ip.bi.pioneer.controls.opendialogs.command
{
    enum CacheFolderCase
    {
        ComesFromSetting,
        UsesDefaultPath
    }
}
