using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Excel.Protection;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Utils
{
    /// <summary>
    /// Class to store temporary passwords.
    /// </summary>
    internal class ProtectionPasswordStorage
    {
        /// <summary>
        /// The valid encrypted passwords
        /// </summary>
        private readonly HashSet<string> _validEncryptedPasswords = new HashSet<string>();

        /// <summary>
        /// Adds the valid encrypted password to the storage
        /// </summary>
        /// <param name="encryptedPassword">The encrypted password.</param>
        public void AddValidEncryptedPassword(string encryptedPassword)
        {
            this._validEncryptedPasswords.Add(encryptedPassword);
        }

        /// <summary>
        /// Checks if the protection configuration has been unlocked with this profile instance
        /// </summary>
        /// <param name="protectionConfig">The protection configuration.</param>
        public bool CheckPasswords(ICofProtectionConfiguration protectionConfig)
        {
            // Contains on a HashSet of strings throws when the encrypted password is null.
            return this._validEncryptedPasswords.Contains(protectionConfig.EncryptedPassword);
        }
    }
}
