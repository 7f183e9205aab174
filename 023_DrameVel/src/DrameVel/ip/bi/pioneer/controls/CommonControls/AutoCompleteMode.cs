/*
 * Selects auto-completion: off, case-sensitive or ignoring case.
 */
namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public enum AutoCompleteMode
    {
        None,
        CaseSensitive,
        IgnoreCase
    }
}
