namespace dramevel.ip.bi.pioneer.common.utils.markupExtensions
{
    using System.Windows.Markup;

    using DrameVel.Cof.FrameworkExt.UI.MarkupExtensions;
    using DrameVel.Cof.Interfaces.Localisation;


    /// <summary>
    /// Markup extension returning a localized text.
    /// </summary>
    [ContentProperty("Key")]
    [MarkupExtensionReturnType(typeof(string))]
    public class LocalizedText : LocalizedCofText
    {
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public LocalizedText()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">The text key, e.g. "UI_123".</param>
        /// <param name="fallbackText">The fallback text.</param>
        public LocalizedText(string key, string fallbackText)
            : base(key, fallbackText)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">The text key, e.g. "ULT_123".</param>
        public LocalizedText(string key)
            : base(key)
        {
        }

        /// <summary>
        /// The text service responsible for fetching the text.
        /// </summary>
        protected override ILocalizedTextsService TextService
        {
            get
            {
                // Every instance reads through the shared adapter instance, so keys resolve
                // against whatever language the adapter holds at lookup time.
                return LanguageOptionsAdapter.Instance;
            }
        }
    }
}
