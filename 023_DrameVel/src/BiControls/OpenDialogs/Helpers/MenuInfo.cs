/*
 * Holds one context-menu entry: its translation key, fallback text, click handler and optional
 * visibility and enablement checks. It builds a localized MenuItem from them.
 */
namespace BiControls.OpenDialogs.Helpers {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Forms;

    using dramevel.ip.bi.pioneer.common.utils;

    [DebuggerDisplay("Text: {FallbackText}, Key: {TranslationKey}")]
    internal class MenuInfo {
        /// <summary>
        /// Instances made this way carry only the visibility check, and key, text and handler stay
        /// null.
        /// </summary>
        public MenuInfo(Func<bool> visibilityEvaluator) {
            this.VisibilityEvaluator = visibilityEvaluator;
        }

        public MenuInfo(string transKey, string fallbackText, EventHandler clickHandler) {
            this.TranslationKey = transKey;
            this.FallbackText = fallbackText;
            this.ClickHandler = clickHandler;
        }

        public EventHandler ClickHandler { get; }

        public string TranslationKey { get; }

        public string FallbackText { get; }

        public Func<bool> VisibilityEvaluator { get; set; }

        public Func<bool> EnablementEvaluator { get; set; }

        public MenuItem GetMenuItem() {
            // Tag points back to this entry, so code holding the MenuItem can reach its
            // evaluators.
            var item = new MenuItem(CoLanguageOptions.GetLocalizedText(TranslationKey, FallbackText)) {
                Tag = this,
            };
            // The click is routed through WeakEventManager, and the lambda calls the stored
            // ClickHandler.
            WeakEventManager<MenuItem, EventArgs>.AddHandler(
                item,
                nameof(MenuItem.Click),
                (s, e) => {
                    this.ClickHandler(s, e);
                });

            return item;
        }
    }
}
