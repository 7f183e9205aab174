/*
 * Looks up display and log texts by key from XML language files. On the first lookup, Initialize
 * loads either one designer file or the current-language, English and dev files in that order. It
 * copies each top-level element's text attribute into two dictionaries, and an earlier file wins
 * because a key is only added once. GetLocalizedText then applies the fallback text, formatting
 * and optional debug decorations, while GetLogText formats the cached log text and appends its
 * key. Paths and flags must be set before the first lookup, because files are loaded only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using DrameVel.Cof.Framework.Utilities;

namespace DrameVel.Cof.Framework.Translation {
  /// <summary>
  /// Xml file based translation service.
  /// </summary>
  public class XmlTranslationService {
    public bool HighlightTranslatedTexts { get; set; }
    public bool ShowTextKeys { get; set; }
    public bool MarkFallbackTextWithSuffix { get; set; }
    /// <summary>
    /// When set, each text is cut or padded to the allowedlength attribute of its key in the dev
    /// file, or else in the designer file.
    /// </summary>
    public bool FillTextsToMaxLength { get; set; }
    public string DevXmlLangDocumentPath { get; set; }
    public string CurrentLangDocumentPath { get; set; }
    public string EnglishDocumentPath { get; set; }

    public string DesignerDocumentPath { get; set; }

    /// <summary>
    /// Holds display texts from every loaded file. Empty or whitespace texts are never stored, so a
    /// missing entry means no usable translation.
    /// </summary>
    private readonly Dictionary<string, string> _cachedTexts = new Dictionary<string, string>();
    /// <summary>
    /// Holds log texts, filled only from files loaded with addToLogTextsCache true. The
    /// current-language file counts only when it is the English file or no English path is set.
    /// </summary>
    private readonly Dictionary<string, string> _cachedLogTexts = new Dictionary<string, string>();

    #region Private Members

    /// <summary>
    /// This flag is set once loading completes. If a load throws before that point, the next lookup
    /// tries again.
    /// </summary>
    private bool _initializedAlready;
    /// <summary>
    /// The documents are kept after caching because length fitting reads their allowedlength
    /// attributes.
    /// </summary>
    private XmlDocument _devXmlLangDocument;
    private XmlDocument _currentLangDocument;
    private XmlDocument _englishDocument;
    private XmlDocument _designerDocument;
    #endregion

    #region Public Functions

    /// <summary>
    /// Gets the localized text for the specified key.
    /// </summary>
    /// <param name="key">The key used to retrieve the localized text.</param>
    /// <param name="fallbackText">The fallback text to be used is the key was not translated.</param>
    /// <param name="args">Optional arguments passed to text formatting (format place holders in text).</param>
    /// <returns>The localized text for the specified key.</returns>
    public string GetLocalizedText(string key, string fallbackText, params object[] args) {
      Initialize();

      // Key mode returns before lookup, formatting and every decoration.
      if (ShowTextKeys) {
        return key;
      }

      this._cachedTexts.TryGetValue(key, out var translatedText);

      if (translatedText == null) {
        translatedText = fallbackText;
        if (MarkFallbackTextWithSuffix) {
          translatedText += " [FB]";
        }
      }

      // A format string with more placeholders than arguments throws FormatException. The retry
      // pads the arguments with empty strings, so "{0} of {1}" with the single argument "3" gives
      // "3 of ".
      try {
        translatedText = string.Format(translatedText, args);
      } catch (FormatException) {
        translatedText = this.FillMissingArgumentsInFormattingWithEmptyStrings(translatedText, args);
      }

      // Any exception in highlighting or length fitting is swallowed, and the text as built up to
      // that point is returned.
      try {
        // Highlighting runs before length fitting, so the two '#' characters count toward
        // allowedlength.
        if (HighlightTranslatedTexts) {
          translatedText = "#" + translatedText + "#";
        }

        if (FillTextsToMaxLength) {
          XmlDocument vDev = null;
          // A file that did not exist stays an empty document, which is why InnerXml is tested.
          // The dev file takes precedence over the designer file.
          if (_devXmlLangDocument != null && !string.IsNullOrEmpty(_devXmlLangDocument.InnerXml)) {
            vDev = _devXmlLangDocument;
          }

          if (vDev == null && _designerDocument != null && !string.IsNullOrEmpty(_designerDocument.InnerXml)) {
            vDev = _designerDocument;
          }

          if (vDev != null) {
            // The key is used as an element name under the P4O root. A key that is not a valid
            // XPath step throws, and the catch below absorbs it.
            if (vDev.SelectSingleNode("P4O/" + key) is XmlElement vNode) {
              var vText = vNode.GetAttribute("text");
              var vLen = vNode.GetAttribute("allowedlength");
              if (!string.IsNullOrEmpty(vLen)) {
                // A non-numeric length throws here and is absorbed by the catch. Zero or negative
                // lengths leave the text unchanged.
                var vMaxLen = int.Parse(vLen);
                if (vMaxLen > 0) {
                  if (vMaxLen < translatedText.Length) {
                    // For example, with a maximum of 5, "Speichern" becomes "Speic".
                    translatedText = translatedText.Substring(0, vMaxLen);
                  }
                  else {
                    // Pads with '#' up to the maximum. For example, "Save" with a maximum of 10
                    // becomes "Save######".
                    var vDiff = vMaxLen - translatedText.Length;
                    if (vDiff != 0) {
                      for (var vI = 0; vI < vDiff; vI++) {
                        translatedText = translatedText + "#";
                      }
                    }

                    // This runs even when the text is already at the maximum length, so "Save"
                    // with a maximum of 4 becomes "Sav]". The earlier example becomes
                    // "Save#####]".
                    translatedText = translatedText.Substring(0, translatedText.Length - 1) + "]";
                    // The marker position comes from the dev file's own text length. With a text
                    // of "Save" (4 characters), 10 >= 9, so the result is characters 0 to 6, then
                    // "|", then the characters from index 9: "Save###|]".
                    if (translatedText.Length >= (2 * vText.Length) + 1) {
                      translatedText = translatedText.Substring(0, (vText.Length * 2) - 1) + "|" +
                                       translatedText.Substring((vText.Length * 2) + 1,
                                         translatedText.Length - ((vText.Length * 2) + 1));
                    }
                  }
                }
              }
            }
            else {
              // Diagnostic strings replace the text so that missing length data is visible on
              // screen.
              translatedText = "Key '" + key + "' not in dev.xml'";
            }
          }
          else {
            translatedText = "No Dev.xml, no allowedlength";
          }
        }
      } catch {
      }

      return translatedText;
    }

    /// <summary>
    /// This matches each {...} group lazily. Occurrences are counted, not distinct indices, so "{0}
    /// {0}" counts as two.
    /// </summary>
    private static Regex _regExForCurlyBrackets = new Regex(@"\{(.+?)\}");

    private string FillMissingArgumentsInFormattingWithEmptyStrings(string value, object[] args) {
      if (string.IsNullOrWhiteSpace(value)) {
        throw new ArgumentNullException(nameof(value));
      }

      if (args == null) {
        args = new object[0];
      }

      // The count of missing arguments is the number of placeholders minus the number of
      // arguments. For example, "{0} of {1}" with one argument gives 1.
      var vMatchesCount = _regExForCurlyBrackets.Matches(value).Count - args.Length;
      if (vMatchesCount <= 0) {
        // When there is no shortfall by count, formatting is simply retried with the same
        // arguments.
        return string.Format(value, args);
      }

      args = args.Concat(Enumerable.Range(0, vMatchesCount).Select(_ => string.Empty)).ToArray();

      return string.Format(value, args);
    }

    /// <summary>
    /// Gets the logging text for the specified key. This method cannot be used before having called <see cref="Initialize" />.
    /// </summary>
    /// <param name="key">The key used to retrieve the logging text.</param>
    /// <param name="args">Optional arguments passed to text formatting (format place holders in text).</param>
    /// <returns>The logging text for the specified key.</returns>
    public string GetLogText(string key, params object[] args) {
      Initialize();

      this._cachedLogTexts.TryGetValue(key, out var translatedText);

      // An unknown key is returned as is, and the arguments are ignored.
      if (translatedText == null) {
        translatedText = key;
      }
      else {
        // This formatting is not guarded. A mismatched format string throws to the caller. For
        // example, "File {0} saved" with key K1 and argument "a.txt" gives "File a.txt saved[K1]".
        translatedText = string.Format(translatedText, args);
        //Add key to logtext to deprioritize log messages in groupAlarm during error root cause analysis
        translatedText = translatedText + "[" + key + "]";
      }

      return translatedText;
    }

    #endregion

    #region Private Functions

    private void Initialize() {
      if (!_initializedAlready) {
        //for design time support, if the designer document path is provided, the documents are set  
        if (!string.IsNullOrEmpty(DesignerDocumentPath)) {
          _designerDocument = new XmlDocument();
          LoadDocumentForLanguage(_designerDocument, DesignerDocumentPath);
          CacheXmlFile(_designerDocument, true);
        }
        else {
          if (!string.IsNullOrEmpty(CurrentLangDocumentPath)) {
            _currentLangDocument = new XmlDocument();
            // Log texts prefer English. The current file feeds the log cache only when no separate
            // English file follows.
            var vAddToLogTextsCache = string.IsNullOrEmpty(EnglishDocumentPath) ||
                                      CurrentLangDocumentPath.Equals(EnglishDocumentPath);
            LoadDocumentForLanguage(_currentLangDocument, CurrentLangDocumentPath);
            CacheXmlFile(_currentLangDocument, vAddToLogTextsCache);
          }

          // The English file is skipped when it shares the current path, since its keys are
          // already cached. Otherwise it only fills keys the current file lacks.
          if (!string.IsNullOrEmpty(EnglishDocumentPath) && !EnglishDocumentPath.Equals(CurrentLangDocumentPath)) {
            _englishDocument = new XmlDocument();
            LoadDocumentForLanguage(_englishDocument, EnglishDocumentPath);
            CacheXmlFile(_englishDocument, true);
          }

          // The dev file is loaded last. It only supplies keys that are missing from the current
          // and English files.
          if (!string.IsNullOrEmpty(DevXmlLangDocumentPath) && !DevXmlLangDocumentPath.Equals(CurrentLangDocumentPath) &&
              !DevXmlLangDocumentPath.Equals(EnglishDocumentPath)) {
            _devXmlLangDocument = new XmlDocument();
            LoadDocumentForLanguage(_devXmlLangDocument, DevXmlLangDocumentPath);
            CacheXmlFile(_devXmlLangDocument, true);
          }
        }

        _initializedAlready = true;
      }
    }

    private void LoadDocumentForLanguage(XmlDocument languageDocument, string pathToFile) {
      // A missing file leaves the document without a root element, and CacheXmlFile then skips it.
      if (File.Exists(pathToFile)) {
        using (var vXmlReader = FortifiedXmlReaderFactory.Create(pathToFile)) {
          languageDocument.Load(vXmlReader);
        }
      }
    }

    private void CacheXmlFile(XmlDocument xmlDoc, bool addToLogTextsCache) {
      if (xmlDoc?.DocumentElement == null) return;
      foreach (XmlNode childNode in xmlDoc.DocumentElement.ChildNodes) {
        var tagName = childNode.Name;

        // Elements named KeyTypes and Categories hold metadata, not texts. Comments and other
        // nodes without attributes are dropped by the next check.
        if (string.IsNullOrEmpty(tagName) || tagName.Equals("KeyTypes") || tagName.Equals("Categories"))
          continue;
        if (childNode.Attributes?["text"] == null) continue;
        var translatedText = childNode.Attributes["text"].Value;
        // Literal backslash sequences in the attribute become real line breaks. For example, the
        // six characters "A\r\nB" become A, CR, LF, B.
        translatedText = translatedText.Replace(@"\r\n", "\r\n").Trim();
        if (string.IsNullOrEmpty(translatedText)) continue;
        // The first file that supplies a key wins. Later files only fill gaps.
        if (!this._cachedTexts.ContainsKey(childNode.Name)) {
          this._cachedTexts[childNode.Name] = translatedText;
        }
        if (addToLogTextsCache && !this._cachedLogTexts.ContainsKey(childNode.Name)) {
          this._cachedLogTexts[childNode.Name] = translatedText;
        }
      }
    }

    /// <summary>
    /// Calls to this method are removed from builds without the DEBUG symbol.
    /// </summary>
    [Conditional("DEBUG")]
    private void OverwriteConfigurationDuringDesignTime() {
      // The override applies only inside a designer host, never at run time.
      if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) return;
      var filename = "DesignTimeTranslationConfiguration.xml";
      DesignTimeTranslationConfiguration configuration = null;
      var designTimeConfigSerializer =
        new XmlSerializer(typeof(DesignTimeTranslationConfiguration));
      // The configuration is read from an embedded resource in this assembly. A missing resource
      // ends the override.
      var designConfigFileStream = this.GetType().Assembly.GetManifestResourceStream(
        "DrameVel.Cof.Framework.Translation." + filename);
      if (designConfigFileStream == null) return;
      TextReader designConfigReader =
        new StreamReader(designConfigFileStream);
      // The handlers are attached only for this one deserialization and detached afterwards.
      designTimeConfigSerializer.UnknownAttribute +=
        DesignTimeTranslationConfiguration_UnknownAttribute;
      designTimeConfigSerializer.UnknownElement += DesignTimeTranslationConfiguration_UnknownElement;
      designTimeConfigSerializer.UnknownNode += DesignTimeTranslationConfiguration_UnknownNode;
      designTimeConfigSerializer.UnreferencedObject +=
        DesignTimeTranslationConfiguration_UnreferencedObject;
      using (designConfigReader) {
        try {
          // Malformed XML leaves configuration null, and the method returns below.
          configuration = (DesignTimeTranslationConfiguration) designTimeConfigSerializer.Deserialize(designConfigReader);
        } catch (Exception) {
          // Add comment to avoid empty blocks being detected in code quality analysis
        }
      }

      designTimeConfigSerializer.UnknownAttribute -=
        DesignTimeTranslationConfiguration_UnknownAttribute;
      designTimeConfigSerializer.UnknownElement -= DesignTimeTranslationConfiguration_UnknownElement;
      designTimeConfigSerializer.UnknownNode -= DesignTimeTranslationConfiguration_UnknownNode;
      designTimeConfigSerializer.UnreferencedObject -=
        DesignTimeTranslationConfiguration_UnreferencedObject;
      if (configuration == null) return;
      if (!configuration.EnableDesignTimeConfiguration) return;
      if (!configuration.Locale.HasValue) return;

      // These flags replace the configured values. This only has an effect if it runs before the
      // first lookup.
      this.ShowTextKeys = configuration.ShowTranslationKeysOnly;
      this.MarkFallbackTextWithSuffix = configuration.MarkFallbackTextWithSuffix;
      if (configuration.UseRelativePathToSolutionLanguageFolder) {
        // This requires DesignerDocumentPath to be set already. With "C:\Lang\EN.xml" and locale
        // DE, the path becomes "C:\Lang\DE.xml".
        var assemblyFileInfo = new FileInfo(DesignerDocumentPath);
        DesignerDocumentPath = Path.GetFullPath(
          assemblyFileInfo.Directory +
          @"\" +
          configuration.Locale.Value.ToString().ToUpper() + ".xml");
      }
      else {
        // Without a static folder, DesignerDocumentPath keeps its current value.
        if (string.IsNullOrEmpty(configuration.StaticLanguageFolderPath)) return;
        DesignerDocumentPath = Path.GetFullPath(
          configuration.StaticLanguageFolderPath +
          "\\" +
          configuration.Locale.Value.ToString().ToUpper() + ".xml");
      }
    }

    /// <summary>
    /// These handlers are empty, so unknown XML content is passed over without any action.
    /// </summary>
    private static void DesignTimeTranslationConfiguration_UnreferencedObject(
      object sender, UnreferencedObjectEventArgs e) {
      //PRQA S 1186 ++
    }

    private static void DesignTimeTranslationConfiguration_UnknownNode(object sender,
      XmlNodeEventArgs e) {
      //PRQA S 1186 ++
    }

    private static void DesignTimeTranslationConfiguration_UnknownElement(object sender,
      XmlElementEventArgs e) {
      //PRQA S 1186 ++
    }

    private static void DesignTimeTranslationConfiguration_UnknownAttribute(
      object sender, XmlAttributeEventArgs e) {
      //PRQA S 1186 ++
    }
    #endregion
  }
}
