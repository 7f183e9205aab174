namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Represents the method that will handle the WindowMove event of a SubclassedWindowMessageListener
    /// </summary>
    /// <param name="sender">The sender (handle) of the event, e.g. the Modal Window Manager.</param>
    /// <param name="cancel">Can be set to true to cancel the possibility of other components handling the event.</param>
    public delegate void WindowMoveEventHandler(object sender,
        ref bool cancel);
}
