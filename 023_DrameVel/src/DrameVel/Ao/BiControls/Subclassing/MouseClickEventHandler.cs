using System.Windows.Forms;

namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Represents the method that will handle the MouseClick event of a SubclassedWindowMessageListener
    /// </summary>
    /// <param name="sender">The sender of the event, e.g. the Modal Window Manager.</param>
    /// <param name="e">A MouseEventArgs that contains the event data.</param>
    /// <param name="cancel">Can be set to true to cancel the possibility of other components handling the event.</param>
    public delegate void MouseClickEventHandler(object sender,
        MouseEventArgs e,
        ref bool cancel);
}
