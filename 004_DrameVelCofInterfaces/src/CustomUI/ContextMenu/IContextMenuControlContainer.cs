/*
 * Declares a container for context-menu controls that lists its children in the read-only Controls
 * dictionary. Children are added only through typed AddControl overloads, nested container helpers
 * included, and ClearControls empties the container.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuControlContainer : ISupportControlsProperty
    {
        void ClearControls();

        void AddControl(IContextMenuButton iControl);

        void AddControl(IContextMenuCheckBox iControl);

        void AddControl(IContextMenuDynamicMenu iControl);

        void AddControl(IContextMenuGallery iControl);

        void AddControl(IContextMenuMenu iControl);

        void AddControl(IContextMenuSeparator iControl);

        void AddControl(IContextMenuSplitButton iControl);

        void AddControl(IContextMenuToggleButton iControl);

        void AddControl(IContextMenuControlContainerHelper iControl);
    }
}
