using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.common.messagehandling
{
    /// <summary>
    /// Represents a single message to be displayed with all necessary information.
    /// </summary>
    [DebuggerDisplay("Time: {Timestamp}, NotificationId: {NotificationId}, Severity: {Severity}, " +
                                                     "Suppressed: {IsSuppressed}, UiNotified: {IsNotifiedViaUi}, " +
                                                     "Text: {MessageText}"
                    )]
    public class CoMessage
    {
        /// <summary>
        /// Text of the message.
        /// </summary>
        public string MessageText { get; set; } = "";

        /// <summary>
        /// Falls back to "ID - &lt;NotificationId&gt;" when no id is set and a notification id
        /// exists; 0 counts. Example: NotificationId 42 gives "ID - 42".
        /// </summary>
        public string Id
        {
            get
            {
                string val;
                if (string.IsNullOrEmpty(this._id) && this.NotificationId > -1)
                {
                    val = string.Format("ID - {0}", this.NotificationId);
                } else
                {
                    val = this._id;
                }
                return val;
            }

            set => this._id = value;
        }
        public CoeMessageType Severity { get; set; } = CoeMessageType.Nil;
        public List<CoMessage> Details { get; set; } = new List<CoMessage>();
        public int NotificationId { get; set; } = -1;
        public string MessageClass { get; set; } = "";
        public string MessageNumber { get; set; } = "";
        public string SystemAlias { get; set; } = "";

        public CoMessage(string text = null, string details = null, CoeMessageType? severity = null)
        {
            this._messageId = CreateMessageId();
            this.MessageText = text ?? string.Empty;
            if (details != null)
            {
                // The details text becomes a single sub-message that has no severity of its own.
                this.Details = new List<CoMessage> {new CoMessage(details)};
            }
            if (severity != null)
            {
                this.Severity = severity.Value;
            }
        }

        private static int CreateMessageId()
        {
            // The counter is incremented without locking, so instances created at the same moment
            // on different threads may get the same id.
            return ++_messageCounter;
        }
        /// <summary>
        /// The message id and the Details list are ignored, so clones and copies with different
        /// details compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CoMessage other))
            {
                return false;
            }
            if (other.NotificationId != this.NotificationId)
            {
                return false;
            }
            if (other.Severity != this.Severity)
            {
                return false;
            }
            return other.MessageText == this.MessageText && other.Timestamp == this.Timestamp;
        }
        public override int GetHashCode()
        {
            return (((this.NotificationId * 397) ^ ((int)this.Severity * 397)) ^ ((this.MessageText ?? string.Empty).GetHashCode() ^ (this.Timestamp).GetHashCode()));
        }

        /// <summary>
        /// Indexes start at 1 and run up to 4. Any other index returns null on get and is ignored
        /// on set.
        /// </summary>
        public string GetParameter(int index)
        {
            string val = null;
            if (1 <= index && index <= 4)
            {
                val = this._parameters[index - 1];
            }
            return val;
        }
        public void SetParameter(int index, string value)
        {
            if (1 <= index && index <= 4)
            {
                this._parameters[index - 1] = value;
            }
        }

        private string _id = "";
        private readonly string[] _parameters = new string[4];
        public DateTime Timestamp
        {
            get { return _timestamp; }

            set
            {
                // Stored truncated to whole seconds so that Equals and GetHashCode on Timestamp
                // ignore sub-second differences.
                _timestamp = Truncate(value);
            }
        }

        /// <summary>
        /// Influences whether this message should be shown with an "aggregated" message
        /// IOW only show it in details view and not explicitly
        /// </summary>
        bool _isSuppressed = false;
        public bool IsSuppressed
        {
            get
            {
                return _isSuppressed;
            }

            set
            {
                // once suppressed, cannot be unsuppressed
                if (_isSuppressed)
                {
                    return;
                }

                this._isSuppressed = value;
            }
        }

        /// <summary>
        /// This initializer does not go through Truncate, so a default timestamp keeps its
        /// sub-second ticks.
        /// </summary>
        private DateTime _timestamp = DateTime.Now;

        public bool IsNotifiedViaUi { get; set; }

        public bool IsNotifiedViaApi { get; set; }

        /// <summary>
        /// Unique Id based on running (static) number
        /// This number is used only to (partially) distinguish "messageTO.Id" when message does not provide
        /// its own notificationId...
        /// </summary>
        static int _messageCounter;
        private int _messageId = -1;
        public string MessageId
        {
            get
            {
                return this._messageId.ToString();
            }
        }

        // Don't try and be clever with this number, adding decimal points precision will cause
        // Infinity when rounding up
        private static readonly long Precision = TimeSpan.FromSeconds(1).Ticks;
        /// <summary>
        /// Shallow copy: the Details list and the parameter array are shared with the original.
        /// Only the message id is renewed.
        /// </summary>
        public CoMessage CloneMessage()
        {
            var val = (CoMessage)this.MemberwiseClone();
            val._messageId = CreateMessageId();
            return val;
        }
        ///  Truncates a DateTime to whole seconds.
        ///  <param name="dateTime">the DateTime object to truncate</param>
        ///  <returns>Truncated DateTime</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static DateTime Truncate(DateTime dateTime)
        {
            // MinValue and MaxValue are passed through unchanged so that sentinel comparisons
            // still hold. Example: 12:00:05.7 becomes 12:00:05.
            return (dateTime == DateTime.MinValue || dateTime == DateTime.MaxValue) ? dateTime : dateTime.AddTicks(-(dateTime.Ticks % Precision));
        }
    }
}
