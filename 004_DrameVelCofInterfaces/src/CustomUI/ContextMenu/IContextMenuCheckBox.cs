/*
 * A context menu control with label, tips, description, pressed state and a pressed action event.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuCheckBox : IContextMenuControl, ISupportLabelProperty, ISupportTipProperties
        , ISupportDescriptionProperty, ISupportPressedProperty, ISupportOnPressedActionEvent
    {
    }
}
