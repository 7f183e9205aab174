/*
 * A pressed event that FireActionEvent raises with a pressed flag.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportOnPressedActionEvent
    {
        event PressedActionEventHandler OnPressedAction;

        void FireActionEvent(bool iPressed);
    }
}
