/*
 * Defines a menu item with id, text, enabled, visible and skip-display flags, and child items of
 * the same type, so items nest.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.controls.menu
{
    public interface ICnMenuItem
    {
        string ID { get; set; }

        string Text { get; set; }

        bool Enabled { get; set; }

        bool Visible { get; set; }

        bool SkipDisplay { get; set; }

        List<ICnMenuItem> Items { get; set; }
    }
}
