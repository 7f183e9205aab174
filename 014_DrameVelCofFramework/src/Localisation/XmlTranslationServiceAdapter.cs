/*
 * Passes each text request unchanged to the XmlTranslationService in TranslationService, which
 * must be set before either method is called.
 */
using DrameVel.Cof.Framework.Translation;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Framework.Localisation
{
    /// <summary>
    /// Serves the localized texts of the program from an <see cref="XmlTranslationService"/>.
    /// </summary>
    public class XmlTranslationServiceAdapter : ILocalizedTextsService
    {
        /// <summary>
        /// Set after construction; the adapter holds no texts of its own.
        /// </summary>
        public XmlTranslationService TranslationService { get; set; }

        /// <summary>
        /// Key, fallback and format arguments go to the service as given.
        /// </summary>
        public string GetLocalizedText(string key, string fallbackText, params object[] args)
        {
            return TranslationService.GetLocalizedText(key, fallbackText, args);
        }

        public string GetLogText(string key, params object[] args)
        {
            return TranslationService.GetLogText(key, args);
        }
    }
}
