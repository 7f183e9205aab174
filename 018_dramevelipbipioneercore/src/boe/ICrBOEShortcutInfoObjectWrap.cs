/*
 * Shortcut described by the kind and CUID of its target.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrBoeShortcutInfoObjectWrap
    {
        string TargetKind { get; }
        string TargetCuid { get; }
    }
}
