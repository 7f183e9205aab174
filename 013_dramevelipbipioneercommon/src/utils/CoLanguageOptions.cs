/*
 * Supplies translated UI and log texts from an XML translation service that is built lazily and
 * kept in a static field. LanguageOptionsAdapter offers the same two lookups through
 * ILocalizedTextsService by forwarding them to CoLanguageOptions. Initialize sets up the service
 * only once. With a session it loads the display options and the documents for the current
 * language and English; without one it sets only the designer document. Reload discards the
 * service, so the next lookup builds it again.
 */
using System;
using System.Collections.Generic;

using DrameVel.Cof.Framework.Configuration;
using DrameVel.Cof.Framework.Translation;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.Interfaces.Localisation;

using System.IO;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.common.utils
{
  [Serializable()]
  public class LanguageOptionsAdapter : ILocalizedTextsService
  {
    /// <summary>
    /// One shared adapter; it keeps no state of its own.
    /// </summary>
    public static ILocalizedTextsService Instance { get; } = new LanguageOptionsAdapter();

    public string GetLocalizedText(string key, string fallbackText, params object[] args)
    {
      return CoLanguageOptions.GetLocalizedText(key, fallbackText, args);
    }

    public string GetLogText(string key, params object[] args)
    {
      return CoLanguageOptions.GetLogText(key, args);
    }
  }

  public static class CoLanguageOptions
  {
    private static XmlTranslationService _translationService;

    /// <summary>
    /// Fallback texts by key, which GetLogText reads only when the service has no translation.
    /// </summary>
    private static Dictionary<string, string> _cachedTexts = new Dictionary<string, string>();

    /// <summary>
    /// <para>Reloads the translation file and resets the service</para>
    /// </summary>
    public static void Reload()
    {
      _translationService = null;
    }

    /// <summary>
    /// Declared as an extension on string, so it can be called as key.GetLocalizedText(fallback).
    /// </summary>
    public static string GetLocalizedText(this string key, string fallbackText, params object[] args)
    {
      Initialize();
      // Callers that have no arguments may pass null for them.
      return _translationService.GetLocalizedText(key, fallbackText, args ?? new object[0]);
    }

    public static string GetLogText(string key, params object[] args)
    {
      if (String.IsNullOrEmpty(key))
      {
        return null;
      }

      Initialize();
      string logText = _translationService.GetLogText(key, args);
      // A null result, or the key returned unchanged, counts as untranslated. Then the cached text
      // is used if present, else the key itself, so an untranslated key "K" with no cache entry
      // returns "K".
      if (logText == null || key.Equals(logText))
      {
        logText = key;

        if (_cachedTexts.ContainsKey(key))
        {
          logText = _cachedTexts[key];
        }
      }
      return logText;
    }

    internal static void Initialize()
    {
      if (_translationService != null)
      {
        return;
      }

      _translationService = new XmlTranslationService();

      if (CoSession.Instance != null)
      {
        SupportConfiguration supportConfiguration = new SupportConfiguration();

        _translationService.ShowTextKeys = supportConfiguration.ShowTextKeys.Value;
        _translationService.HighlightTranslatedTexts = supportConfiguration.HighLightTranslated.Value;
        _translationService.FillTextsToMaxLength = supportConfiguration.FillTextsToMaxLength.Value;

        string language = LocalisationGlobals.Locale.SapUiLanguage;
        _translationService.CurrentLangDocumentPath = GetPathToLanguageFile(language);

        if (string.IsNullOrEmpty(_translationService.CurrentLangDocumentPath))
        {
          // A missing file for the current language is reported as a warning with code 104006, and
          // setup then goes on with the English path.
          int messageCode = 104006;

          CoSession.Instance?.Messenger?.Add(new CoMessengerConfig(dramevel.ip.bi.pioneer.common.commands.CoeMessageType.Warning, messageCode));
        }
        else
        {
          CoLogger.Write("AO Language: CurrentLangDocumentPath set to '" + _translationService.CurrentLangDocumentPath + "'", CoLogger.Severity.Verbose);
        }

        if (!"EN".Equals(language))
        {
          _translationService.EnglishDocumentPath = GetPathToLanguageFile("EN");
        }
        else
        {
          // For English the current document already is the English one, so the same path is
          // reused.
          _translationService.EnglishDocumentPath = _translationService.CurrentLangDocumentPath;
        }

        CoLogger.Write("AO Language: EnglishDocumentPath set to '" + _translationService.EnglishDocumentPath + "'", CoLogger.Severity.Verbose);
        return;
      }

      _translationService.DesignerDocumentPath = GetPathToLanguageFile("dev");
    }

    private static string GetPathToLanguageFile(string language)
    {
      string fileName = language + ".xml";
      
      string langFolderPath = CommonUtils.GetLanguageFolder("Language", "PioneerDevResources", "AppTargetFolder\\Language", null);
      string filePath = Path.GetFullPath(Path.Combine(langFolderPath, fileName));

      // A missing file is logged and returned as null, and the caller stores that null as the
      // document path.
      if (!File.Exists(filePath))
      {
        CoLogger.Write("Could not load language file from '" + filePath + "'", CoLogger.Severity.Information);
        return null;
      }

      return filePath;
    }
  }
}
