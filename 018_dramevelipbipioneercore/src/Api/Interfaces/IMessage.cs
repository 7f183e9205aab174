namespace dramevel.ip.bi.analysis.api.main
{
    /// <summary>
    /// A message of the session as scripts see it.
    /// </summary>
    public interface IMessage
    {
        string Text { get; }

        string Severity { get; }

        string Id { get; }

        string GetParameter(int index);

        string MessageNumber { get; }

        string MessageClass { get; }

        int NotificationId { get; }

        bool Suppressed { get; set; }

        bool NotificationDone { get; }
    }
}
