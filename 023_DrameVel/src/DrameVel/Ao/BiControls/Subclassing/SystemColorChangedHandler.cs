namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Represents the method that will handle the SystemColorChanged event of a SubclassedWindowMessageListener.
    /// </summary>
    /// <param name="sender">The sender of the event, e.g. the Modal Window Manager.</param>
    public delegate void SystemColorChangedHandler(object sender);
}
