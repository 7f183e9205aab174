/*
 * A button action event whose handlers get the element, raised by FireActionEvent with no extra
 * data.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public delegate void ButtonActionEventHandler(ICustomUiElement iControl);

    public interface ISupportOnButtonActionEvent
    {
        event ButtonActionEventHandler OnButtonAction;

        void FireActionEvent();
    }
}
