/*
 * Exposes details of a logged-on session, such as token, user and timeout, and lets callers set
 * the locale.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrSessionInfoWrap
    {
        string DefaultToken { get; }

        string UserCuid { get; }

        string SessionId { get; }

        bool MustChangePassword { get; }

        int TimeOut { get; }

        string PvLocale { get; set; }
    }
}
