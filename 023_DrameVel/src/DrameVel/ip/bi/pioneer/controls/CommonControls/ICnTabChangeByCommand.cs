/*
 * Exposes a command processor, a name and the selected index of a tabbed control.
 */
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public interface ICnTabChangeByCommand
    {
        CoCommandProcessor ControlCommandProcessor { get; }

        string Name { get; }

        int SelectedIndex { get; }
    }
}
