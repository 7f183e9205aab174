using System.Windows.Forms;

namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Represents the method that will handle the MouseEnter event of a SubclassedWindowMessageListener.
    /// </summary>
    /// <param name="sender">The sender of the event, e.g. the Modal Window Manager.</param>
    /// <param name="e">A MouseEventArgs that contains the event data.</param>
    public delegate void MouseEnterEventHandler(object sender,
        MouseEventArgs e);
}
