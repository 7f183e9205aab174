namespace DrameVel.Cof.Interfaces.Office
{
    // Taskpanemanager is a singleton to coordinate the different panes of the
    // plugins for a given excel application.
    public interface ICofTaskPaneManager
    {
        /// <summary>
        /// Panes are requested per plugin, because the one manager serves every plugin in an
        /// application.
        /// </summary>
        void RequestShowPane(bool show, string pluginId);

        bool IsPaneVisible { get; }

        void TogglePane(string pluginId);

        /// <summary>
        /// Forces the pane of the named plugin to be shown.
        /// </summary>
        void ForceShowMyPane(string pluginId);
    }
}
