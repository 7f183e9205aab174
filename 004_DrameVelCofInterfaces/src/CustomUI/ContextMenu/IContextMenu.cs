/*
 * Declares a context menu that raises OnContextMenuOpening and takes children through one
 * AddControl overload per allowed control kind. The overload set fixes at compile time which kinds
 * can be added.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public delegate void ContextMenuOpeningEventHandler(ICustomUiElement iControl);

    public interface IContextMenu : ICustomUiElement
    {
        event ContextMenuOpeningEventHandler OnContextMenuOpening;

        void AddControl(IContextMenuButton iControl);

        void AddControl(IContextMenuCheckBox iControl);

        void AddControl(IContextMenuDynamicMenu iControl);

        void AddControl(IContextMenuGallery iControl);

        void AddControl(IContextMenuMenu iControl);

        void AddControl(IContextMenuSeparator iControl);

        void AddControl(IContextMenuSplitButton iControl);

        void AddControl(IContextMenuToggleButton iControl);
        /// <summary>
        /// Removal goes by string id, not by object.
        /// </summary>
        void RemoveControl(string iId);
    }
}
