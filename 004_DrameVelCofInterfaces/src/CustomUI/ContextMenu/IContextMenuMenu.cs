/*
 * A context menu control that contains other controls, with size, label, image, tip and
 * description properties, and dependencies from the container to its children.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuMenu : IContextMenuControl, IContextMenuControlContainer, ISupportSizeProperty
        , ISupportDescriptionProperty, ISupportShowImageProperty, ISupportShowLabelProperty, ISupportImageProperties
        , ISupportLabelProperty, ISupportTipProperties, DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportContainerToChildDependencies
    {
    }
}
