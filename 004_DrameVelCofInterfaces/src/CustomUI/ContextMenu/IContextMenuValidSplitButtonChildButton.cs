/*
 * Types usable as IContextMenuSplitButton.Button implement this, which adds one flag.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuValidSplitButtonChildButton
    {
        bool SupressVisibleProperty { get; set; }
    }
}
