/*
 * A selectable item that reports the locations where a paste is allowed.
 */
namespace dramevel.ip.bi.pioneer.common.views
{
    using dramevel.ip.bi.pioneer.common.commands;

    public interface ICoPasteable : ICoSelectable
    {
        CoPasteLocations PasteAllowed(CoPasteInfo iPasteInfo);
    }
}
