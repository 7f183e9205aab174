/*
 * Authentication contracts: each exposes a named type. Password variants add a settable user and
 * password, and ticket variants add a read-only ticket and user name.
 */
namespace DrameVel.Cof.Interfaces.Connection.Authentication
{
    public interface IAuthentication
    {
        IAuthenticationType AuthenticationType { get; }
    }

    public interface IAuthenticationType
    {
        string Name { get; }
    }

    public interface IPasswordAuthentication : IAuthentication
    {
        string User { get; set; }
        string Password { get; set; }
    }

    public interface ITicketAuthentication : IAuthentication
    {
        string Ticket { get; }
        string Username { get; }
    }
}
