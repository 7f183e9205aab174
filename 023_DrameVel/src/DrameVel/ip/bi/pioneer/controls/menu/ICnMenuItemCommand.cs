/*
 * Adds to a menu item the command it carries and a context-menu flag.
 */
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.menu
{
    public interface ICnMenuItemCommand : ICnMenuItem
    {
        CoCommandBase Command { get; set; }

        bool InContextMenu { get; set; }
    }
}
