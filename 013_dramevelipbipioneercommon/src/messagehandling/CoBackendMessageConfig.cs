/*
 * Describes one backend message by its class, number and system alias.
 */
namespace dramevel.ip.bi.pioneer.common.messagehandling
{
    public class CoBackendMessageConfig
    {
        public string MessageClass { get; set; }
        public string MessageNumber { get; set; }
        public string SystemAlias { get; set; }

        public string Id
        {
            get
            {
                // Both parts must be non-empty: class "E" and number "12" give "E-12"; otherwise
                // Id is the empty string.
                return !string.IsNullOrEmpty(this.MessageClass) && !string.IsNullOrEmpty(this.MessageNumber)
                    ? this.MessageClass + "-" + this.MessageNumber
                    : string.Empty;
            }
        }
    }
}
