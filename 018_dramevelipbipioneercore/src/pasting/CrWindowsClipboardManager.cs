/*
 * A paste provider that takes its text from the system clipboard. Invoke runs the base logic and
 * then stores the clipboard text in _textFromSource, reading it through the IClipboard interface.
 * The public constructor uses the shared Windows Forms wrapper, while the internal constructor
 * accepts any implementation.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    [Serializable]
    public class CrWindowsClipboardManager : CrSelectorPasteProviderBase
    {
        private readonly IClipboard _clipboard;

        /// <summary>
        /// The interface is internal so that code in the same assembly can supply a clipboard other
        /// than the Windows Forms one.
        /// </summary>
        internal interface IClipboard
        {
            bool ContainsText();
            string GetText();
        }

        [Serializable]
        private class SystemWindowsFormsClipboardWrapper : IClipboard
        {
            private SystemWindowsFormsClipboardWrapper()
            {
                
            }

            /// <summary>
            /// A single shared wrapper; a deserialized provider holds a copy that calls the same
            /// clipboard. The Windows Forms clipboard calls themselves expect an STA thread.
            /// </summary>
            private static SystemWindowsFormsClipboardWrapper _instance = new SystemWindowsFormsClipboardWrapper();

            public static SystemWindowsFormsClipboardWrapper Instance => _instance;

            public bool ContainsText()
            {
                return System.Windows.Forms.Clipboard.ContainsText();
            }

            public string GetText()
            {
                return System.Windows.Forms.Clipboard.GetText();
            }
        }

        internal CrWindowsClipboardManager(IClipboard clipboard)
        {
            this._clipboard = clipboard;
        }
        public CrWindowsClipboardManager() : this(SystemWindowsFormsClipboardWrapper.Instance)
        {
        }

        public override void Invoke()
        {
            // The clipboard read comes after base.Invoke, so its result replaces anything the base
            // call left in _textFromSource.
            base.Invoke();
            _textFromSource = GetTextFromClipboard();
        }

        private string GetTextFromClipboard()
        {
            string text;
            if (!_clipboard.ContainsText()) 
                text = string.Empty;
            else
                text = _clipboard.GetText();

            // Missing text and whitespace-only text both become an empty string, so null is never
            // stored.
            if (string.IsNullOrWhiteSpace(text))
                text = string.Empty;

            return text;
        }
    }
}
