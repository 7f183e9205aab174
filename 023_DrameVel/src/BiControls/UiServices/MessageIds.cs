namespace BiControls.UiServices
{
    /// <summary>
    /// Notification numbers of the controls' services.
    /// </summary>
    public static class MessageIds
    {
        /// <summary>The last selected system is not available any more.</summary>
        public const int W_114230 = 114230;
    }
}
