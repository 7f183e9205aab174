/*
 * A context menu container with label, image and tip properties, dependencies from container to
 * children, a get-content callback and an index-changed event.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuDynamicMenu : IContextMenuControl, IContextMenuControlContainer, ISupportLabelProperty, ISupportContainerToChildDependencies
        , ISupportImageProperties, ISupportShowImageProperty, ISupportShowLabelProperty, ISupportTipProperties
        , ISupportDescriptionProperty, ISupportGetContentCallback, ISupportOnIndexChangedActionEvent
    {
    }
}
