/*
 * A backstage button that adds pressed state, a pressed callback and a pressed event.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageToggleButton : IBackstageButton, ISupportPressedProperty, ISupportGetPressedCallback
        , ISupportOnPressedActionEvent
    {
    }
}
