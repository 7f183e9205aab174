/*
 * Looks up EUDC fonts for each font family in the current user's registry and builds WPF font
 * family strings that add them as a fallback. A lazily created single instance reads the active
 * code page and the default WPF control font in its constructor. It then copies every non-empty
 * value under the EUDC key for that code page into a cache of font names.
 * GetFontFamilySupplementedWithEudcFontStringForWpf then appends either the cached font or the
 * system default EUDC font to a family name.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Media;


namespace DrameVel.Cof.FrameworkExt.UI.Utilities
{
    public class FontHelper : IFontHelper
    {
        private FontHelper()
        {
            InitializeEudcFonts();
        }

        /// <summary>
        /// Matches a name that already contains a comma followed by text ending in "#EUDC", which
        /// is the shape this class produces. Case is ignored.
        /// </summary>
        private const string EUDC_REGEX_STRING = "(,.+#EUDC$)";
        /// <summary>
        /// Lazy&lt;T&gt; creates the value thread-safely by default, so the constructor and its
        /// registry read run at most once, on the first access to Instance.
        /// </summary>
        private static readonly Lazy<IFontHelper> _lazySingleton = new Lazy<IFontHelper>(() => { return new FontHelper(); });
        private static Regex _eudcRegex = new Regex(EUDC_REGEX_STRING, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Keys are registry value names, compared with the default case-sensitive comparer. Only
        /// InitializeEudcFonts fills this cache.
        /// </summary>
        private Dictionary<string, string> _cachedFontFamilyEudcs = new Dictionary<string, string>();

        public uint ActiveCodePage { get; private set; }
        public string SystemDefaultFontFamilyName { get; private set; }
        public string SystemDefaultEudcFont { get; private set; }
        public string EudcFontOfDefaultFontFamily { get; private set; }
        public bool EudcFontsAvailable { get; private set; }

        public static IFontHelper Instance => _lazySingleton.Value;

        /// <summary>
        /// Returns the cached EUDC font for an exact family name, otherwise SystemDefaultEudcFont.
        /// That fallback stays null if the registry had no SystemDefaultEUDCFont value.
        /// </summary>
        public string GetEudcFontOfFontFamily(string fontFamilyName)
        {
            if(!string.IsNullOrWhiteSpace(fontFamilyName) && _cachedFontFamilyEudcs.ContainsKey(fontFamilyName))
            {
                return _cachedFontFamilyEudcs[fontFamilyName];
            }

            return SystemDefaultEudcFont;
        }

        public string GetFontFamilySupplementedWithEudcFontStringForWpf(string fontFamilyName)
        {
            // An empty name falls back to the default control font family. If that is also
            // unknown, the method returns null.
            if (string.IsNullOrWhiteSpace(fontFamilyName))
            {
                fontFamilyName = SystemDefaultFontFamilyName;
            }

            if (string.IsNullOrWhiteSpace(fontFamilyName))
            {
                return null;
            }

            /** Checks string for already concatenated font string
             *  Only supports one combination. Won't find all string combinations. Only used for system font that is applied wrongly by COF sometimes.
             */
            if (_eudcRegex.IsMatch(fontFamilyName))
            {
                /* font already present with concatenated EUDC-Font-String, no need to supplement
                 */
                return fontFamilyName;
            }

            // Example: "Arial" cached as "C:\Fonts\a.tte" yields "Arial, C:/Fonts/a.tte#EUDC". The
            // result matches the regex above, so supplementing it a second time returns it
            // unchanged instead of appending again.
            var eudcFont = GetEudcFontOfFontFamily(fontFamilyName);
            if(string.IsNullOrWhiteSpace(eudcFont))
            {
                // With neither a cached nor a default EUDC font, the name is returned as it is.
                return fontFamilyName;
            }
            var eudcFontConcatenated = eudcFont.Replace('\\', '/')+"#EUDC";

            return fontFamilyName + ", " + eudcFontConcatenated;
        }

        private void SetDefaultFont()
        {
            // Reads the default value of Control.FontFamilyProperty. If that is not a FontFamily,
            // SystemDefaultFontFamilyName keeps its previous value.
            if(!(Control.FontFamilyProperty.DefaultMetadata.DefaultValue is FontFamily fontFamily))
            {
                return;
            }

            SystemDefaultFontFamilyName = fontFamily.Source;
        }

        public void InitializeEudcFonts()
        {
            try
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "FontHelper - Starting InitializeEudcFonts");
                // The code page selects the registry subkey, e.g. 932 opens
                // HKEY_CURRENT_USER\EUDC\932.
                ActiveCodePage = WindowsApi.GetACP();
                TraceLog.Debug(FrameworkLogCategory.Default, $"Active CodePage is: {ActiveCodePage}");
                // Must run before the registry loop, which compares value names with
                // SystemDefaultFontFamilyName.
                SetDefaultFont();
                TraceLog.Debug(FrameworkLogCategory.Default, "Default FontFamily Name is: " + SystemDefaultFontFamilyName);

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"EUDC\" + ActiveCodePage))
                {
                    if (key == null)
                    {
                        TraceLog.Debug(FrameworkLogCategory.Default, $"Couldn't find Subkey EUDC\\\"{ActiveCodePage}\". Ending InitializeEudcFonts");
                        return;
                    }

                    var str = "Adding following keys:";
                    foreach (string keyName in key.GetValueNames())
                    {
                        var eudcFont = key.GetValue(keyName) as string;
                        if (string.IsNullOrWhiteSpace(eudcFont))
                        {
                            TraceLog.Debug(FrameworkLogCategory.Default, "Empty key found: \"" + keyName + "\". Skipping it.");
                            continue;
                        }

                        // Name comparisons are ordinal and case-sensitive. A value that sets one
                        // of these properties is also cached under its own name.
                        if (keyName.Equals("SystemDefaultEUDCFont"))
                        {
                            SystemDefaultEudcFont = eudcFont;
                        }

                        if (keyName.Equals(SystemDefaultFontFamilyName))
                        {
                            EudcFontOfDefaultFontFamily = eudcFont;
                        }

                        // Calling this method again overwrites entries by name but never removes
                        // any.
                        _cachedFontFamilyEudcs[keyName] = eudcFont;
                        str = str + Environment.NewLine + "Key: \"" + keyName + "\". Value: \"" + eudcFont + "\"";
                    }
                    TraceLog.Debug(FrameworkLogCategory.Default, str);
                }

                if(_cachedFontFamilyEudcs != null && _cachedFontFamilyEudcs.Count > 0)
                {
                    EudcFontsAvailable = true;
                }

                TraceLog.Debug(FrameworkLogCategory.Default, $"FontHelper - Ended InitializeEudcFonts");
            }
            catch(Exception ex)
            {
                // Exceptions are logged and swallowed. Any properties and cache entries set before
                // the failure remain.
                TraceLog.Error(FrameworkLogCategory.Default, ex, $"FontHelper - Exception during InitializeEudcFonts");
            }
            //We don't want to cause a crash, if this will cause problems - but it should never.
            catch { }

        }


    }
}
