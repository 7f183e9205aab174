/*
 * Declares a command element with an enabled state and callback that raises CommandAction and
 * renders its own XML.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Commands
{
    /// <summary>
    /// The ref flag lets a handler change the value that FireActionEvent's caller sees afterwards.
    /// </summary>
    public delegate void CommandActionEventHandler(ICommand iControl, ref bool cCancelDefaultOfficeAction);

    public interface ICommand : ICustomUiElement, ISupportEnableProperty, ISupportGetEnabledCallback, ISupportCommandActionEvent
    {
        string GetXML();
    }

    public interface ISupportCommandActionEvent
    {
        event CommandActionEventHandler CommandAction;

        void FireActionEvent(ref bool cCancelDefaultOfficeAction);
    }
}
