/*
 * Manages connections through sessions. Create a session for a destination, consumer and alias,
 * then connect it using default, typed or explicit authentication. Sessions and destination
 * configurations can be removed afterwards. PasswordChange and LoginPrompt are write-only hooks
 * injected by the host.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    public interface IBwConnectionManager : IConnectionManager
    {
        IBwSessionProvider SessionProvider { get; }

        IBwPasswordChange PasswordChange { set; }

        IRfcLoginPrompt LoginPrompt { set; }

        /// <summary>
        /// Sets the NCO trace level (0-4).
        /// </summary>
        /// <value>
        /// The NCO trace level. (0 = nothing, 1 = API-Call, 2 = internal, 3 = timing, 4 = Full trace)
        /// </value>
        string NcoTraceLevel { get; set; }

        /// <summary>
        /// Kept as an integer, unlike the string NCO trace level above.
        /// </summary>
        int CpicTraceLevel { get; set; }

        IBwSession CreateSession(IDestination destination, string consumer, string alias);
        IBwConnection Connect(IBwSession session);
        IBwConnection Connect(IBwSession session, IAuthenticationType authenticationType);
        IBwConnection Connect(IBwSession session, Authentication.IAuthentication authentication);
        void RemoveDestinationConfiguration(string name);
        void RemoveConnection(IBwSession session);
    }
}
