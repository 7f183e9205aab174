namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    /// <summary>
    /// Only the encrypted password is exposed; compare a clear-text password with CheckPasword
    /// rather than decrypting it.
    /// </summary>
    public interface ICofProtectionConfiguration
    {
        string EncryptedPassword { get; }

        ProtectionTypeEnum ProtectionType { get; }

        SheetProtectionOption Options { get; }

        /// <summary>
        /// Attaches a plugin's option string, which is later read back through PluginCustomOptions.
        /// </summary>
        void AddCustomProtectionOptions(string pluginId, string options);

        ///Supposed to be a private methode 
        ///Don't use it unless you are owner of those object we are processing
        ///Configuration data are shared between all plugins so 
        ///you can decrypt any password that are part of this configuration object
        ICofCustomProtectionOptions[] PluginCustomOptions { get; }
        /// <summary>
        /// Configuration data is shared among all plugins, so this method can decrypt any password
        /// in it.
        /// </summary>
        string Decrypt(string encrypted);

        bool CheckPasword(string clearPassword);
    }
}
