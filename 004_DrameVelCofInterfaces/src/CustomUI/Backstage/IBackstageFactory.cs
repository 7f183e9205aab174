/*
 * Builds Backstage UI. It creates tabs, groups, menus, menu groups, buttons and toggle buttons by
 * id. It looks tabs and controls up by id, and renders the result as XML through GetXML.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    /// <summary>
    /// Backstage factory
    /// </summary>
    public interface IBackstageFactory
    {
        /// <summary>
        /// Gets the tabs.
        /// </summary>
        /// <value>
        /// The backstage tabs.
        /// </value>
        List<IBackstageTab> Tabs { get; }
        IReadOnlyDictionary<string, IBackstageControl> Controls { get; }

        IBackstageTab CreateTab(string id);
        /// <summary>
        /// This overload places the new tab at a given insert position.
        /// </summary>
        IBackstageTab CreateTab(string id, InsertPosition iPosition);
        IBackstageTab GetTab(string id);

        /// <summary>
        /// Returns the general UI element type rather than a backstage control.
        /// </summary>
        ICustomUiElement GetControl(string id);

        IBackstageGroup CreateGroup(string id);

        IBackstageMenu CreateMenu(string id);
        IBackstageMenuGroup CreateMenuGroup(string id);

        IBackstageButton CreateButton(string id);
        IBackstageToggleButton CreateToggleButton(string id);

        string GetXML();

        void InvalidateControl(string id);
    }
}
