using DrameVel.Cof.Interfaces.Excel.Protection;
using System;

namespace DrameVel.Cof.Core.UI.Services
{
    /// <summary>
    /// This interface should be used to abstract from a user interface implementation in COFCORE.
    /// </summary>
    public interface IProtectionService
    {
        /// <summary>
        /// Show a prompt to enter and verify a password.
        /// </summary>
        /// <param name="iPromptPasswordLabel">Label of the password prompt.</param>
        /// <param name="iCheckPassword">A method to check the entered password.</param>
        /// <returns>true if the dialog is successful, false in all other cases.</returns>
        bool ShowPasswordPromptDialog(string iPromptPasswordLabel, Func<string, bool> iCheckPassword);

        /// <summary>
        /// This method displays the protection options in an extra window.
        /// </summary>
        /// <param name="protectionConfig">The <see cref="ICofProtectionConfiguration"/> to work with in the dialog.</param>
        /// <param name="deferUpdate">true for no immediate update and <c>false</c> for an immediate update of the dispatcher.</param>
        /// <param name="targetedProtectionType">Protection type selected in the OfflineMode Protection System dialog.</param>
        /// <param name="newProtectionConfigiuration">Configuration of the COF protection.</param>
        bool ShowExcelProtectionDialog(ICofProtectionConfiguration protectionConfig, bool deferUpdate, ProtectionTypeEnum targetedProtectionType, out ICofProtectionConfiguration newProtectionConfigiuration);
    }

}
