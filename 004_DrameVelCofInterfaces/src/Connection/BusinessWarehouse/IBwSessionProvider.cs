using System;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    /// <summary>
    /// Tracks the current session and lets callers switch sessions.
    /// </summary>
    public interface IBwSessionProvider
    {
        string GetCurrentSession();

        /// <summary>
        /// Disposing the result ends the switch, so wrap the call in a using block.
        /// </summary>
        IDisposable SwitchSession(string sessionId);

        /// <summary>
        /// Sets the session connection status.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="status">
        /// if set to <c>true</c> the session connection is running;
        /// <c>false</c> THe session connection is not running.
        /// </param>
        void SetStatus(string sessionId, bool status);
        /// <summary>
        /// Removes a session by identifier once it is no longer needed.
        /// </summary>
        void DestroySession(string sessionId);
    }
}
