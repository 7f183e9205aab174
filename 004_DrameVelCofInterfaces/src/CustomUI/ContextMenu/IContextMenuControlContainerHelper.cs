namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuControlContainerHelper : IContextMenuControl, IContextMenuControlContainer
    {
    }
}
