/*
 * Supplies a plugin's long text, short text and icon bitmap for display.
 */
using System.Drawing;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginDetails
    {
        string PluginText { get; }

        string PluginShortText { get; }

        Bitmap PluginIcon { get; }
    }
}
