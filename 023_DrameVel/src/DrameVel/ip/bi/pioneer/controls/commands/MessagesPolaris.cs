namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Notifications of the commands that open analysis views from the platform.
    /// </summary>
    public enum MessagesPolaris
    {
        M_analysisviewsnotsupported,
        M_AOCONNFAILED_INFO
    }
}
