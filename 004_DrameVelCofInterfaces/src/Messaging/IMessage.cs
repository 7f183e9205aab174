using DrameVel.Cof.Interfaces.Logging;
namespace DrameVel.Cof.Interfaces.Messaging
{
    /// <summary>
    /// Severity and Id are read-only; only the texts and Suppressed can be changed after creation.
    /// </summary>
    public interface IMessage
    {
        string Text { get; set; }

        string DetailText { get; set; }

        MessagingGlobals.MessageType Severity { get; }

        string Id { get; }

        /// <summary>
        /// Parameters are read by index.
        /// </summary>
        string GetParameter(int index);

        string MessageNumber { get; }

        string MessageClass { get; }

        int NotificationId { get; }

        /// <summary>
        /// Suppressed can be set from outside.
        /// </summary>
        bool Suppressed { get; set; }

        bool NotificationDone { get; }

        string SystemAlias { get; }

        // The ID of the plugin that added this message. Will be read from config and tracing.
        string PluginId { get; }

        object Tag { get; }
    }
}
