/*
 * Defines a named menu whose items are themselves menus, so menus form a tree.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.controls.menu
{
    public interface ICnMenu
    {
        string Name { get; }

        List<ICnMenu> Items { get; set; }
    }
}
