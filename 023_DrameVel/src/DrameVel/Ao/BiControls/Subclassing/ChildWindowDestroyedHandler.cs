namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Represents the method that will handle the ChildWindowDestroyed event of a SubclassedWindowMessageListener
    /// </summary>
    /// <param name="sender">The sender of the event, e.g. the Modal Window Manager.</param>
    /// <param name="cancel">Can be set to true to cancel the possibility of other components handling the event.</param>
    public delegate void ChildWindowDestroyedEventHandler(object sender,
        ref bool cancel);
}
