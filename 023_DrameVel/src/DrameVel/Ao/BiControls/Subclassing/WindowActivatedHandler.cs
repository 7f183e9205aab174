using System;

namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Represents the method that will handle the WindowActivated event of a SubclassedWindowMessageListener
    /// </summary>
    /// <param name="sender">The sender (handle) of the event, e.g. the Modal Window Manager.</param>
    public delegate void WindowActivatedHandler(IntPtr sender);
}
