/*
 * Declares a context-menu split button made of one primary button and one drop-down menu, each of
 * them settable.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuSplitButton : ICustomUiElement, IContextMenuControl, ISupportKeytipProperty
        , ISupportShowLabelProperty
    {
        IContextMenuValidSplitButtonChildButton Button { get; set; }

        IContextMenuMenu Menu { get; set; }
    }
}
