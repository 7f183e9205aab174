using System.Windows.Forms;

namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Raises events for window messages received between StartSubclassing and StopSubclassing.
    /// </summary>
    public interface ISubclassedWindowMessageListener
    {
        /// <summary>
        /// The message is passed by ref, so a handler can change it. The wndProc parameter is the
        /// procedure that receives the message next.
        /// </summary>
        void WndProcHandler(ref Message m, SubclassedWindowMessageListener.WndProcDelegate wndProc);

        /// <summary>
        /// Event occurs when the mouse pointer is over the control and a mouse button is pressed.
        /// </summary>
        event MouseDownEventHandler MouseDown;

        /// <summary>
        /// Event occurs when the parent window activates.
        /// </summary>
        event WindowActivatedHandler WindowActivated;

        /// <summary>
        /// Event occurs when the Window is destroyed.
        /// </summary>
        event WindowDestroyedEventHandler Destroyed;

        /// <summary>
        /// Event occurs when a child window is created.
        /// </summary>
        event ChildWindowCreatedEventHandler ChildWindowCreated;

        /// <summary>
        /// Event occurs when a child window is destroyed.
        /// </summary>
        event ChildWindowDestroyedEventHandler ChildWindowDestroyed;

        /// <summary>
        /// Start listening for window messages.
        /// </summary>
        void StartSubclassing();

        /// <summary>
        /// Stop listening for window messages.
        /// </summary>
        void StopSubclassing();
    }
}
