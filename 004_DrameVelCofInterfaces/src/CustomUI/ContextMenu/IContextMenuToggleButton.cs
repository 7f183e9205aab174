/*
 * A context menu button that adds pressed state, a pressed event and a pressed callback.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuToggleButton : IContextMenuButton, ISupportPressedProperty, ISupportOnPressedActionEvent
        , ISupportGetPressedCallback
    {
    }
}
