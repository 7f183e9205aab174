using System;
using System.ComponentModel;

using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Framework.Localisation;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.Framework.Translation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Framework.Configuration;
using System.Diagnostics.CodeAnalysis;

namespace DrameVel.Cof.Core.Main
{
    /// <summary>
    /// The COF localisation initialisation.
    /// </summary>
    public class LocalisationInitialisation
    {
        #region --- private or protected fields ---

        /// <summary>
        /// The Pioneer fallback language root folder.
        /// </summary>
        private const string mcPioneerDevResources = "PioneerDevResources";

        /// <summary>
        /// The locale.
        /// </summary>
        private Locale _locale;

        #endregion

        #region --- public methods ---

        /// <summary>
        /// Sets up localisation.
        /// </summary>
        public void SetupLocalisation()
        {
            // Both the texts service and this instance's locale must exist to skip; a new instance
            // always sets up again and replaces the global locale.
            if (LocalisationGlobals.CofTexts != null && _locale != null)
            {
                // COF localisation has been set up already.
                return;
            }

            // Set the basic localisation.
            _locale = new Locale();
            LocalisationGlobals.Locale = _locale;

            // In the designer no configuration is read and "EN" is used.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                LocaleConfiguration localeConfig = new LocaleConfiguration();

                if (localeConfig.DetermineClientLanguageFromOfficeLanguage.Value)
                {
                    // "EN" is only a placeholder here; the host start-up later replaces it from
                    // the Office UI language.
                    _locale.SapUiLanguage = "EN";
                }
                else
                {
                    _locale.SapUiLanguage = localeConfig.ClientLanguage.Value;
                }
            }
            else
            {
                _locale.SapUiLanguage = "EN";
            }

            // A change of SapUiLanguage rebuilds the whole translation service, so
            // LocalisationGlobals.CofTexts is replaced, not updated.
            _locale.SapUiLanguageChangedEvent += new LocalisationGlobals.SapUiLanguageChangedEventHandler(locale_SapUiLanguageChangedEvent);
            CreateTranslationServiceWithLanguageFromLocale();
        }

        void locale_SapUiLanguageChangedEvent()
        {
            CreateTranslationServiceWithLanguageFromLocale();
        }
        #endregion

        #region --- private or protected methods ---

        /// <summary>
        /// Creates the localized translation service with language from locale.
        /// </summary>
        private void CreateTranslationServiceWithLanguageFromLocale()
        {
            // If there is no language, the texts will be localized with codes and "Pioneer" fallback values.

            // Create and set the texts service.
            XmlTranslationService service = new XmlTranslationService();

            // Support flags are read again each time the service is rebuilt, so a language change
            // also picks up changed settings.
            DrameVel.Cof.Framework.Configuration.SupportConfiguration support = new SupportConfiguration();
            service.ShowTextKeys = support.ShowTextKeys.Value;
            service.HighlightTranslatedTexts = support.HighLightTranslated.Value;
            service.FillTextsToMaxLength = support.FillTextsToMaxLength.Value;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                // when running in devenv mode, we use the designer language file
                service.DesignerDocumentPath = GetPathToLanguageFile("cofdev");
            }
            else
            {
                // Null when the file is missing; the service is still installed, and texts then
                // fall back as described above.
                service.CurrentLangDocumentPath = GetPathToLanguageFile(_locale.SapUiLanguage);

                if(string.IsNullOrEmpty(service.CurrentLangDocumentPath))
                {
					TraceLog.Error(FrameworkLogCategory.Default, "COF Language: The localized COF language files could not be found. Please check you installation");
                }
                else
                {
					TraceLog.Debug(FrameworkLogCategory.Default, string.Format("COF Language: CurrentLangDocumentPath set to '{0}'", service.CurrentLangDocumentPath));
                }

                // For "EN" the English path reuses the current path instead of looking the file up
                // a second time.
                if (!"EN".Equals(_locale.SapUiLanguage))
                {
                    service.EnglishDocumentPath = GetPathToLanguageFile("EN");
                }
                else
                {
                    service.EnglishDocumentPath = service.CurrentLangDocumentPath;
                }

				TraceLog.Debug(FrameworkLogCategory.Default, string.Format("COF Language: EnglishDocumentPath set to '{0}'", service.EnglishDocumentPath));
            }
            
            // Inject the new translation service for use by COF.
            LocalisationGlobals.CofTexts = new XmlTranslationServiceAdapter()
            {
                TranslationService = service
            };

        }

        /// <summary>
        /// Gets the full path to the language file, locale independent.
        /// </summary>
        /// <param name="iLanguage">The 2 letterlanguage code.</param>
        /// <returns>The path to the language file, depending on locale settings of the OS.</returns>
        private static string GetPathToLanguageFile(string iLanguage)
        {
            // The language code becomes the file name, e.g. "DE" gives "DE.xml" in the language
            // folder.
            string xmlFileName = iLanguage + ".xml";
            string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(CommonUtils.GetLanguageFolder("CofLanguage", mcPioneerDevResources, "..\\..\\..\\Resources\\AppTargetFolder\\Language", null), xmlFileName));

            // Returns null rather than throwing, so callers must accept a missing file.
            if (!System.IO.File.Exists(path))
            {
                TraceLog.Warn(FrameworkLogCategory.Default, string.Format("Could not load language file from '{0}'", path));
                return null;
            }
            return path;
        }
        #endregion
    }
}
