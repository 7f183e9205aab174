namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    /// <summary>
    /// Notifications of the open dialogs' tree when a server object cannot be changed.
    /// </summary>
    public enum CoeErrorTexts
    {
        etRightDeleteError,
        etBwpFailUdateObject
    }
}
