/*
 * Wraps a Win32 virtual-key code together with the Alt, Control and Shift states. The same code is
 * exposed as a raw int, as a WinForms Keys value and as a WPF Key.
 */
using System.Windows.Forms;
using System.Windows.Input;


namespace dramevel.ip.bi.pioneer.excel.models
{
    public class EaKeyEventArgs
    {

        public EaKeyEventArgs(int iwParam, bool iAlt, bool iControl, bool iShift)
        {
            Handled = false;
            KeyValue = iwParam;
            // The raw code is cast straight to Keys, while KeyFromVirtualKey maps it to the WPF
            // Key enumeration.
            KeyCode = (Keys)KeyValue;
            Key = KeyInterop.KeyFromVirtualKey(iwParam);
            Alt = iAlt;
            Control = iControl;
            Shift = iShift;
        }

        public bool Alt { get; private set; }
        public bool Control { get; private set; }
        public bool Shift { get; private set; }
        public bool Handled { get; set; }
        public Key Key { get; private set; }
        public Keys KeyCode { get; set; }
        public int KeyValue { get; private set; }
    }

}
