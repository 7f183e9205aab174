// Stand-in of the outside control library: how a drop-down or pop-up closed.
using System;

namespace Syncfusion.Windows.Forms
{
    public enum PopupCloseType
    {
        Done,
        Canceled
    }

    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(PopupCloseType popupCloseType)
        {
            PopupCloseType = popupCloseType;
        }

        public PopupCloseType PopupCloseType { get; private set; }
    }

    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);
}
