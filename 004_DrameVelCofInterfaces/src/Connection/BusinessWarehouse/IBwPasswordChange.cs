using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    /// <summary>
    /// Use this interface to implement password change
    /// </summary>
    public interface IBwPasswordChange
    {
        /// <summary>
        /// Used by NCO/CPIC in case of password expiration.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="user">The user.</param>
        /// <param name="cause">The cause.</param>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        void ChangePassword(IDestination destination, string user, string cause, out string oldPassword, out string newPassword, out bool cancel);
    }
}
