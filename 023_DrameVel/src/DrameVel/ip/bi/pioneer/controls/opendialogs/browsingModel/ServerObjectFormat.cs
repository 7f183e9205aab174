using System;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    /// <summary>
    /// Represents a format in which a server object can be handled, with its display text.
    /// </summary>
    [Serializable]
    public class ServerObjectFormat
    {
        private readonly string _displayText;

        /// <summary>
        /// Formats are compared by Id; the display text is only shown through ToString.
        /// </summary>
        public ServerObjectFormat(int id, string displayText)
        {
            Id = id;
            _displayText = displayText;
        }

        public int Id { get; }

        public override string ToString()
        {
            return _displayText;
        }
    }
}
