/*
 * Resolves which plugin owns a control and which activation states that plugin supplies.
 * GetPluginId looks the control id up in the ribbon, context-menu and backstage factories in that
 * order and returns the owner of the first match. GetActivationStates finds a plugin by id in the
 * application's plugin table and returns the context-menu states from its IPluginActivationState
 * implementation, or an empty list at any failed step. HasActivationStates is true only when the
 * given collection is non-empty and the id resolves to an owner.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// see <see cref="ICofActivationState" />.
    /// 
    /// Manager to get active / inactive information on a control.
    /// </summary>
    internal class ActivationStateManager
    {
        public static string GetPluginId(string controlId)
        {
            RibbonControl ribbonControl = ApplicationBuilderManager.GetRibbonControlFromFactory(controlId);
            // The first factory that knows the id wins, so an id present in several factories
            // reports its ribbon owner.
            if (ribbonControl != null)
                return ribbonControl.Owner;
            ICustomUiElement contextMenuControl = ApplicationBuilderManager.GetContextMenuControlFromFactory(controlId);
            if(contextMenuControl != null)
                return contextMenuControl.Owner;
            IBackstageControl backstageControl = ApplicationBuilderManager.GetBackstageControlFromFactory(controlId);
            if(backstageControl !=null)
                return backstageControl.Owner;

            // Returns empty rather than null when no factory knows the id, so callers test it with
            // string.IsNullOrEmpty.
            return string.Empty;
        }

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        public static List<ICofActivationState> GetActivationStates(string pluginId)
        {
            if (string.IsNullOrEmpty(pluginId))
                return new List<ICofActivationState>();

            IPlugin plugin;
            if (!FrameworkGlobals.CofOfficeApplication.Plugins.TryGetValue(pluginId, out plugin))
                return new List<ICofActivationState>();

            IPluginActivationState pas = plugin.GetImplementation<IPluginActivationState>();
            if (pas != null)
                return pas.ContextMenuStates;

            return new List<ICofActivationState>();

        }

        public static bool HasActivationStates(IReadOnlyCollection<ICofActivationState> cofActivationStates, string id)
        {
            return cofActivationStates != null && cofActivationStates.Count > 0 && !string.IsNullOrEmpty(GetPluginId(id));
        }
    }
}
