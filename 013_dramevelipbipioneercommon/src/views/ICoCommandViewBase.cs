/*
 * The state a command view shows: text, image, enabled, visible and toggle flags, plus a
 * CoeCommandChangedFlags value.
 */
namespace dramevel.ip.bi.pioneer.common.views
{
    using dramevel.ip.bi.pioneer.common.commands;
    using System.Drawing;

    public interface ICoCommandViewBase
    {
        CoeCommandChangedFlags CommandChangedFlags { get; set; }

        string Text { get; set; }

        bool Enabled { get; set; }

        bool Visible { get; set; }

        Image Image { get; set; }

        bool ToggleState { get; set; }
    }
}
