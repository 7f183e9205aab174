using System.Windows.Forms;

namespace DrameVel.Cof.Framework.Office.Hooks.EventArgs
{
    /// <summary>
    /// One key press passed to the handlers of the keyboard hook, with the modifier keys held at
    /// that moment.
    /// </summary>
    public class KeyHookEventArgs : System.EventArgs
    {
        public KeyHookEventArgs(Keys keyCode, Keys modifiers)
        {
            KeyCode = keyCode;
            Modifiers = modifiers;
        }

        public Keys KeyCode { get; }

        public Keys Modifiers { get; }

        public bool Alt => (Modifiers & Keys.Alt) == Keys.Alt;

        public bool Control => (Modifiers & Keys.Control) == Keys.Control;

        public bool Shift => (Modifiers & Keys.Shift) == Keys.Shift;

        /// <summary>
        /// Set by a handler that has taken the key, so that the host does not see it.
        /// </summary>
        public bool Handled { get; set; }
    }
}
