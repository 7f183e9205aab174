/*
 * Tracks which plugin's task pane is showing, and that plugin is the only visibility state: the
 * pane counts as visible exactly while a current plugin is held. TogglePane and ForceShowMyPane
 * both go through RequestShowPane, which finds the plugin in PluginDictionnary and calls
 * InternalShowPane or InternalHidePane. Each of those tells the affected plugin to show or hide,
 * updates the current plugin, and then sends the new visibility to every plugin that implements
 * IPluginCofTaskPane.
 */
using Microsoft.Win32;
using DrameVel.Cof.Interfaces.Logging;
using System.Windows.Forms;
using DrameVel.Cof.Interfaces.Office;
using System.ComponentModel.Composition;
using DrameVel.Cof.Core.ServiceAdapter;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Core.Main;
using System.Windows;
using System.Runtime.CompilerServices;

namespace DrameVel.Cof.Core.Office
{
    public abstract class OfficeTaskPaneManager : ICofTaskPaneManager
    {
        public IPluginDictionary PluginDictionnary
        { get; set; }

        private IPluginCofTaskPane CurrentPluginShowingPane
        { get; set; }

        public virtual void RequestShowPane(bool show, string pluginId)
        {
            // Already in state, exit
            if (IsPaneVisible == show)
            {
                // Only visibility is compared, so a show request for plugin B while plugin A's
                // pane is up returns here without switching panes.
                return;
            }
            else if (!show)
            {
                // Hiding ignores pluginId and hides whichever plugin currently owns the pane.
                InternalHidePane();
                return;
            }

            IPlugin pluginWindow;
            // An unknown pluginId, or a plugin without an IPluginCofTaskPane implementation,
            // leaves the state unchanged and sends no notification.
            if (PluginDictionnary.Plugins.TryGetValue(pluginId, out pluginWindow))
            {
                IPluginCofTaskPane plugin = pluginWindow.GetImplementation<IPluginCofTaskPane>();

                if (null != plugin)
                {
                    InternalShowPane(plugin);
                }
            }
        }

        public virtual bool IsPaneVisible
        {
            get
            {
                return (null != CurrentPluginShowingPane);
            }
        }

        /// <summary>
        /// pluginId only matters when the pane is hidden; when it is visible, the call hides the
        /// current pane whatever id is passed.
        /// </summary>
        public virtual void TogglePane(string pluginId)
        {
            RequestShowPane(!IsPaneVisible, pluginId);
        }

        public virtual void ForceShowMyPane(string pluginId)
        {
            RequestShowPane(true, pluginId);
        }

        /// <summary>
        /// Notify plugin state change
        /// </summary>
        private void NotifyToggleState()
        {
            foreach (var item in PluginDictionnary.Plugins.Values)
            {
                IPluginCofTaskPane plugin = item.GetImplementation<IPluginCofTaskPane>();

                if (null != plugin)
                {
                    plugin.PaneToggleStateChanged(this.IsPaneVisible);
                }
            }
        }

        /// <summary>
        /// Manage inner plugin show
        /// </summary>
        /// <param name="plugin"></param>
        private void InternalShowPane(IPluginCofTaskPane plugin)
        {
            if (null != plugin && CurrentPluginShowingPane != plugin)
            {
                // Assigned before notifying so IsPaneVisible already reads true when
                // NotifyToggleState runs.
                CurrentPluginShowingPane = plugin;

                CurrentPluginShowingPane.ShouldShowPane();
                // Notify state changed
                NotifyToggleState();
            }
        }

        /// <summary>
        /// Manage inner plugin hide
        /// </summary>
        private void InternalHidePane()
        {
            if (null != CurrentPluginShowingPane)
            {
                // Called before the field is cleared so the plugin being hidden is the one told;
                // clearing before the notification makes every plugin receive false.
                CurrentPluginShowingPane.ShouldHidePane();

                CurrentPluginShowingPane = null;
                // Notify state changed
                NotifyToggleState();
            }
        }
    }
}
