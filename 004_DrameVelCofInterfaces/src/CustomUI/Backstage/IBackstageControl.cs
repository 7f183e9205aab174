using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    /// <summary>
    /// Every control that the backstage factory keeps by its id.
    /// </summary>
    public interface IBackstageControl : ICustomUiElement
    {
    }
}
