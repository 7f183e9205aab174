/*
 * A context menu control that also contains controls and raises an index-changed event.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuControlContainerHelper : IContextMenuControl, IContextMenuControlContainer, ISupportOnIndexChangedActionEvent
    {
    }
}
