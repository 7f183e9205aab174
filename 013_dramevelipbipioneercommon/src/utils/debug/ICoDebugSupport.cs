namespace dramevel.ip.bi.pioneer.common.utils.debug
{
    using dramevel.ip.bi.pioneer.common.session;
    using dramevel.ip.bi.pioneer.common.utils.logging;

    public interface ICoDebugSupport
    {
        /// <summary>
        /// Debug text, meant for viewing in the debugger.
        /// </summary>
        string _Debug { get; }

        string GetDebugString();
    }
}
