/*
 * Translation service that ignores keys and arguments and returns either the caller's fallback
 * text or a fixed log string. LocalisationGlobals supplies it at design time.
 */
namespace DrameVel.Cof.Interfaces.Localisation
{
    public class DesignXmlTranslationServiceAdapter : ILocalizedTextsService
    {
        public string GetLocalizedText(string key, string fallbackText, params object[] args)
        {
            return fallbackText;
        }

        public string GetLogText(string key, params object[] args)
        {
            return "Design Logtext: iKey";
        }
    }
}
