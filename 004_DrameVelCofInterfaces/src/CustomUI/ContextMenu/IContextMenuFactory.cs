/*
 * Central creator for context menus and their controls, where each Create method takes a string
 * id. Created menus are kept in ContextMenus, controls are exposed by id in Controls, and GetXML
 * renders them all.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuFactory
    {
        List<IContextMenu> ContextMenus { get; }

        IReadOnlyDictionary<string, ICustomUiElement> Controls { get; }

        IContextMenu CreateContextMenu(string id);

        IContextMenuSeparator CreateMenuSeparator(string id);

        IContextMenuButton CreateButton(string id);

        IContextMenuCheckBox CreateCheckbox(string id);

        IContextMenuDynamicMenu CreateDynamicMenu(string id);

        IContextMenuMenu CreateMenu(string id);

        IContextMenuSplitButton CreateSplitButton(string id);

        IContextMenuToggleButton CreateToggleButton(string id);

        IContextMenuControlContainerHelper CreateControlContainerHelperControl(string id);

        string GetXML();

        void RemoveControl(string iId);

        /// <summary>
        /// Lets outside code raise the opening event of the menu with the given id.
        /// </summary>
        void TriggerContextMenuOpenEvent(string id);

        IContextMenu CreateCloneOfContextMenu(IContextMenu iMenu, string id);
    }
}
