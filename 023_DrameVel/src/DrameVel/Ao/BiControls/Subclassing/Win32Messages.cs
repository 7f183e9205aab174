namespace DrameVel.Ao.BiControls.Subclassing
{
    /// <summary>
    /// Identifiers of the window messages the subclassed windows react to.
    /// </summary>
    public enum Win32Messages
    {
        WM_CREATE = 0x0001,
        WM_DESTROY = 0x0002,
        WM_MOVE = 0x0003,
        WM_SETFOCUS = 0x0007,
        WM_PAINT = 0x000F,
        WM_SYSCOLORCHANGE = 0x0015,
        WM_WINDOWPOSCHANGED = 0x0047,
        WM_NCHITTEST = 0x0084,
        WM_MOUSEMOVE = 0x0200,
        WM_LBUTTONDOWN = 0x0201,
        WM_LBUTTONUP = 0x0202,
        WM_LBUTTONDBLCLK = 0x0203,
        WM_PARENTNOTIFY = 0x0210,
        WM_MOUSELEAVE = 0x02A3
    }
}
