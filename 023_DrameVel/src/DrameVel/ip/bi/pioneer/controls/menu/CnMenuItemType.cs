/*
 * Lists menu item kinds: drop-down variants, toggle button, button, gallery and group.
 */
namespace dramevel.ip.bi.pioneer.controls.menu
{
    public enum CnMenuItemType
    {
        DropDown,
        DropDownDefault,
        DropDownDefaultToggle,
        DropDownDynamicWithDefault,
        DropDownDynamic,
        ToggleButton,
        Button,
        Gallery,
        Group
    }
}
