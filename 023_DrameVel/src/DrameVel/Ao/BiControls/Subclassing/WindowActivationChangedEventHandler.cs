namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Represents the method that will handle the WindowActivationChanged event of a SubclassedWindowMessageListener
    /// </summary>
    /// <param name="iIsActivated">Can be 'true' if a Window will be activated and 'false' if it will be deactivated.</param>
    public delegate void WindowActivationChangedEventHandler(bool iIsActivated);
}
