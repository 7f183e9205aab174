namespace dramevel.ip.bi.pioneer.core.boe
{
    public abstract partial class CrBoePlatformServiceBase
    {
        /// <summary>
        /// Opens the platform service in the session. Its address is the session service's
        /// address with the service name BIPlatform in place of the session's.
        /// </summary>
        private void InitService()
        {
            if (SessionWrap == null)
            {
                return;
            }

            string connectionUrl = SessionWrap.ConnectionUrl;
            string serviceUrl = connectionUrl.Substring(0, connectionUrl.LastIndexOf('/') + 1) + "BIPlatform";
            _biPlatformWrap = new CrBiPlatformWrap(SessionWrap.Session, serviceUrl);
        }
    }
}
