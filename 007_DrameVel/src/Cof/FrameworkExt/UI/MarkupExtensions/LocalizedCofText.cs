/*
 * Markup extension that swaps a key for localized text from the text service when XAML is loaded,
 * optionally formatted with parameters and forced to upper or lower case. Service errors and
 * design mode both end in GetText, which returns the fallback text or else the key itself. An
 * empty key still throws at load time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.FrameworkExt.UI.MarkupExtensions
{
    [ContentProperty(nameof(Key))]
    [MarkupExtensionReturnType(typeof(string))]
    public class LocalizedCofText : MarkupExtension
    {
        public LocalizedCofText()
        {
        }

        public LocalizedCofText(string key) : this(key, null)
        {
        }

        public LocalizedCofText(string key, string fallbackText)
        {
            if (string.IsNullOrWhiteSpace(key)) throw new ArgumentException("Key is empty", nameof(key));
            Key = key;
            FallbackText = fallbackText ?? string.Empty;
        }

        public LocalizedCofText(string key, Array parameters, string fallbackText = null, CharacterCasing casing = CharacterCasing.Normal) : this(key, fallbackText)
        {
            Parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
            Casing = casing;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        [ConstructorArgument("fallbackText")]
        public string FallbackText { get; set; }

        [ConstructorArgument("parameters")]
        public IList Parameters
        {
            get => _parameters;
            set
            {
                // The incoming list is copied into a private ArrayList, so later changes to the
                // caller's list don't change the text; null is refused, so once set Parameters is
                // never null again.
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (ReferenceEquals(value, _parameters)) return;

                if (_parameters == null)
                {
                    _parameters = new ArrayList();
                }

                _parameters.Clear();
                _parameters.AddRange(value);
            }
        }

        [ConstructorArgument("casing")]
        public CharacterCasing Casing { get; set; }

        protected virtual ILocalizedTextsService TextService => LocalisationGlobals.CofTexts;

        /// <summary>
        /// Design mode is checked once per process with a fresh DependencyObject and cached in the
        /// static field.
        /// </summary>
        protected static bool IsInDesignMode => _isDesignMode ?? (_isDesignMode = DesignerProperties.GetIsInDesignMode(new DependencyObject())) == true;

        private ArrayList _parameters;
        private static bool? _isDesignMode;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (IsInDesignMode) return GetText();
            if (string.IsNullOrWhiteSpace(Key)) throw new InvalidOperationException("Key is empty");

            try
            {
                // An empty list uses the overload without parameters; if TextService is null the
                // result is null, and that null is returned rather than the fallback.
                var localizedText = Parameters == null || Parameters.Count < 1
                 ? TextService?.GetLocalizedText(Key, FallbackText)
                 : TextService?.GetLocalizedText(Key, FallbackText, Parameters);

                switch (Casing)
                {
                    // Invariant casing gives the same result under any UI culture.
                    case CharacterCasing.Lower: return localizedText?.ToLowerInvariant();
                    case CharacterCasing.Upper: return localizedText?.ToUpperInvariant();
                    default: return localizedText;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the service are logged and fall through to GetText below.
                TraceLog.Warn($"Error while translating '{Key}': {ex.Message}");
            }

            return GetText();
        }

        private string GetText()
        {
            if (!string.IsNullOrWhiteSpace(FallbackText))
            {
                return FallbackText;
            }

            return Key;
        }
    }
}
