using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DrameVel.Cof.Framework.Office.Hooks.Structs
{
    /// <summary>
    /// What a mouse hook receives with a mouse message: the cursor's position in screen
    /// coordinates, the window the message goes to, where in that window the cursor is and the
    /// message's extra information.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MouseHookStruct
    {
        public Point pt;
        public IntPtr hwnd;
        public uint wHitTestCode;
        public IntPtr dwExtraInfo;
    }
}
