/*
 * A System.Timers.Timer that sends a GET to a ping URL through an HttpConnection every
 * intervalInSeconds seconds, repeating until stopped. The constructor configures the timer but
 * does not start it; each tick issues one request and logs any failure.
 */
using System;
using System.Timers;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    internal class CrHanaHttpSessionPing : Timer
    {
        private readonly HttpConnection _httpConnection;
        private readonly int _intervalInSeconds;
        private readonly string _pingUrl;
        private readonly string _purpose;

        public CrHanaHttpSessionPing(HttpConnection httpConnection, int intervalInSeconds, string pingUrl = null,
            string purpose = "AO_HANA_HTTP_SESSION_PING")
        {
            // A null URL falls back to the INA v2 server info path; an empty or blank URL passed
            // in explicitly is rejected below.
            _pingUrl = pingUrl ?? "/sap/bc/ina/service/v2/GetServerInfo";
            _intervalInSeconds = intervalInSeconds;
            _purpose = purpose;
            _httpConnection = httpConnection;

            if (string.IsNullOrWhiteSpace(_pingUrl))
            {
                throw new ArgumentException("Ping URL is empty");
            }

            if (intervalInSeconds <= 0)
            {
                throw new ArgumentOutOfRangeException("intervalInSeconds");
            }

            // Converts seconds to milliseconds, for example 300 becomes 300000.
            Interval = _intervalInSeconds*1000;
            AutoReset = true;
            Elapsed += TimerResetSessionTimeout_Elapsed;
        }

        public CrHanaHttpSessionPing Clone()
        {
            // The copy has the same connection, interval, URL and purpose, but it is a new timer
            // that has not been started.
            return new CrHanaHttpSessionPing(_httpConnection, _intervalInSeconds, _pingUrl, _purpose);
        }

        private void TimerResetSessionTimeout_Elapsed(object iSender, ElapsedEventArgs iE)
        {
            try
            {
                _httpConnection.Get(_pingUrl, _purpose);
            }
            catch (Exception e)
            {
                // Only the message is logged and the exception is swallowed, so the timer keeps
                // firing.
                CoLogger.Write(e.Message);
            }
        }
    }
}
