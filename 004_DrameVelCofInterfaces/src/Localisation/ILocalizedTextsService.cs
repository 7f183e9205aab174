using System;
namespace DrameVel.Cof.Interfaces.Localisation
{
    /// <summary>
    /// Gets localized texts from Memory-View.
    /// </summary>
    public interface ILocalizedTextsService
    {
        /// <summary>
        /// fallbackText is the text to use when the key has no localized entry; args fill its
        /// placeholders.
        /// </summary>
        String GetLocalizedText(String key, String fallbackText, params object[] args);

        String GetLogText(String key, params object[] args);
    }
}
