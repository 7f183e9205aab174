/*
 * Defines locale codes and an XML-serializable object whose flags and paths override translation
 * behaviour at design time. Each property maps to an element of the same name under the
 * DesignTimeConfiguration root.
 */
using System.Xml.Serialization;

namespace DrameVel.Cof.Framework.Translation {
  /// <summary>
  /// The member name, upper-cased, becomes the language file name, for example FR_CA gives
  /// "FR_CA.xml".
  /// </summary>
  public enum DesignTimeLocale {
    EN,
    DE,
    ES,
    IT,
    NL,
    CZ,
    PL,
    HU,
    FR,
    FI,
    DK,
    SE,
    NO,
    US,
    MX,
    JA,
    KO,
    RU,
    PT,
    BR,
    CA,
    FR_CA,
    PT_BR,
    ZH,
    ZH_TW,
    TW,
    HR
  }

  [XmlRoot("DesignTimeConfiguration")]
  public class DesignTimeTranslationConfiguration {
    public bool EnableDesignTimeConfiguration { get; set; }

    public bool ShowTranslationKeysOnly { get; set; }

    public bool MarkFallbackTextWithSuffix { get; set; }

    public bool UseRelativePathToSolutionLanguageFolder { get; set; }

    public string StaticLanguageFolderPath { get; set; }

    /// <summary>
    /// This is nullable so a missing Locale element can be detected. Without a value, the whole
    /// configuration is ignored.
    /// </summary>
    public DesignTimeLocale? Locale { get; set; }
  }


}
