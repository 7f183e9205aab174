/*
 * Composes a context menu control, usable as a child button of a split button, with label, tip,
 * image and description properties and a button action event.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuButton : IContextMenuControl, IContextMenuValidSplitButtonChildButton, ISupportLabelProperty
        , ISupportTipProperties, ISupportImageProperties, ISupportShowImageProperty, ISupportShowLabelProperty
        , ISupportDescriptionProperty, ISupportOnButtonActionEvent
    {
    }
}
