/*
 * Joins a session's connection URL with its session and server info, and creates logon tokens and
 * changes passwords.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrSessionWrap
    {
        string ConnectionUrl { get; }

        ICrSessionInfoWrap SessionInfo { get; }

        ICrServerInfoWrap ServerInfo { get; }

        ICrServerInfoDetailsWrap ServerInfoDetails { get; }

        string CreateLogonToken();

        void ChangePassword(string oldPassword, string newPassword);
    }
}
