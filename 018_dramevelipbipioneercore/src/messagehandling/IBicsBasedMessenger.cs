namespace dramevel.ip.bi.pioneer.core.messagehandling
{
    using dramevel.ip.bi.pioneer.common.messagehandling;

    /// <summary>
    /// A BICS based messenger.
    /// </summary>
    public interface IBicsBasedMessenger : IMessenger
    {
        /// <summary>
        /// Pulls pending BICS messages into this messenger.
        /// </summary>
        void PullBicsMessages();
    }
}
