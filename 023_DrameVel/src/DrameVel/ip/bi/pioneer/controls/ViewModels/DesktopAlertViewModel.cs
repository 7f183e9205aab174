/*
 * Backs a desktop alert popup for one message. The constructor keeps the message list and
 * callback, shortens the text, and shows the "more messages" link only when the list holds more
 * than one entry. It exposes the host window's handle and rectangle, which is read once and
 * cached. A click hands the whole list to the callback, pinning keeps the popup open, and Dispose
 * drops the callback so later clicks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Framework.Utilities;
using GalaSoft.MvvmLight;

namespace dramevel.ip.bi.pioneer.controls.ViewModels
{
    [ExcludeFromCodeCoverage]
    internal class DesktopAlertViewModel : ViewModelBase, IDisposable
    {
        private readonly char[] _wordSeparators = new[] { ' ', '\r', '\n', '\t' };
        private WindowsApi.RECT? _ownerRect;
        private Action<IList<CoMessage>> _callback;
        private readonly IList<CoMessage> _messages;
        private bool _popupStaysOpen = true;
        private bool _isPinned;
        
        /// <summary>
        /// The message is required; a null list becomes an empty one, so Count never throws and the
        /// callback always receives a list.
        /// </summary>
        internal DesktopAlertViewModel(CoMessage message, IList<CoMessage> messageList, Action<IList<CoMessage>> callback = null)
        {
            var msg = message ?? throw new ArgumentNullException(nameof(message));

            _messages = messageList ?? new List<CoMessage>();
            _callback = callback;
            
            MessageType = msg.Severity;
            IsDetailsVisible = _messages.Count > 1; 
            Message = CleanupMessage(msg.MessageText);
            Details = CoLanguageOptions.GetLocalizedText("lbl.ErrorMsgSplash.Click", "... and click here for more messages");
        }

        public IntPtr Owner => new IntPtr(CrSession.Instance.OfficeApplication.Hwnd);

        public Rectangle OwnerRect
        {
            get
            {
                if (_ownerRect.HasValue)
                {
                    // Only the first read queries the window; later reads return that cached
                    // rectangle even if the window has since moved.
                    return (Rectangle)_ownerRect.Value;
                }

                var rect = new WindowsApi.RECT();
                WindowsApi.GetWindowRect(Owner, ref rect);
                _ownerRect = rect;

                return (Rectangle)_ownerRect.Value;
            }
        }

        public CoeMessageType MessageType { get; }

        public string Message { get; }

        public string Details { get; }

        public bool IsDetailsVisible { get; }

        public bool PopupStaysOpen
        {
            // Pinning overrides the flag: while pinned, the popup stays open whatever value was
            // last set.
            get => _isPinned || _popupStaysOpen;
            set => this.Set(ref _popupStaysOpen, value, false);
        }

        public bool IsPinned
        {
            get => _isPinned;
            set
            {
                Set(ref _isPinned, value, false);
                // PopupStaysOpen depends on the pin state, so its bindings are notified as well.
                RaisePropertyChanged(nameof(PopupStaysOpen));
            }
        }

        public void InvokeUserClicked()
        {
            try
            {
                // Exceptions from the callback are logged and swallowed, so a click never passes
                // an exception on to the view.
                _callback?.Invoke(_messages);
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while invoking callback on user clicked popup: {ex}");
            }
        }

        public void Dispose()
        {
            _callback = null;
        }

        /// <summary>
        /// Collapses runs of spaces, tabs and line breaks into single spaces and keeps whole words
        /// until the length, counting one separator after each word but the last, would pass 300.
        /// Example: "ab\ncd" gives counts 3 then 5 and returns "ab cd " with a trailing space; a
        /// first word longer than 300 characters yields an empty string.
        /// </summary>
        private string CleanupMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return "Please check log file for the details of message";
            }

            var result = new StringBuilder();
            var words = message.Split(_wordSeparators, StringSplitOptions.RemoveEmptyEntries);

            int count = 0;
            for (int i = 0, l = words.Length - 1; i <= l; i++)
            {
                var word = words[i];

                count += word.Length + (i < l ? 1 : 0);
                if (count > 300)
                {
                    break;
                }

                result.Append($"{word} ");
            }

            return result.ToString();
        }
    }
}
