/*
 * Lets a plugin's pane be told to show, hide or toggle, and report whether it is visible.
 */
namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginCofTaskPane
    {
        void ShouldShowPane();

        void ShouldHidePane();

        void PaneToggleStateChanged(bool newValue);

        bool IsPaneVisible();
    }
}
