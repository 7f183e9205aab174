/*
 * Base for providers of pasted text. Invoke sets a flag, and until it is set GetText,
 * GetParsedText and HasText all throw InvalidOperationException. The protected _textFromSource
 * field holds the text. Null or whitespace-only text counts as absent, which gives an empty string
 * or an empty array. Otherwise CrPasteDataParser splits the text on line breaks, tabs, semicolons,
 * pipes and colons.
 */
using System;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    [Serializable]
    public abstract class CrSelectorPasteProviderBase : ICrSelectorPasteProvider
    {
        protected string _textFromSource;
        private bool _invokeWasCalled;
        protected readonly string[] SEPARATORS = new[] { Environment.NewLine, "\t", ";", "|", ":" };

        /// <summary>
        /// An override that does not call this base method leaves the flag false, so every accessor
        /// keeps throwing.
        /// </summary>
        public virtual void Invoke()
        {
            _invokeWasCalled = true;
        }

        public virtual string GetText()
        {
            if (!_invokeWasCalled)
            {
                throw new InvalidOperationException("'Invoke' method not called before  GetText");
            }

            return HasText ? _textFromSource : string.Empty;
        }

        public virtual string[] GetParsedText()
        {
            if (!_invokeWasCalled)
            {
                throw new InvalidOperationException("'Invoke' method not called before  GetParsedText");
            }

            var parsedData = new string[0];
            if (HasText)
            {
                parsedData = CrPasteDataParser.ParseText(GetText(), SEPARATORS, true);
            }

            return parsedData;
        }

        public bool HasText
        {
            get
            {
                if (!_invokeWasCalled)
                {
                    throw new InvalidOperationException("'Invoke' method not called before  HasText");
                }
                return !string.IsNullOrWhiteSpace(_textFromSource);
            }
        }
    }
}
