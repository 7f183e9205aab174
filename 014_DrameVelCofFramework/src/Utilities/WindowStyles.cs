namespace DrameVel.Cof.Framework.Utilities
{
    /// <summary>
    /// Window style bits read through <see cref="ExtendedWindowStyle.GWL_STYLE"/>.
    /// </summary>
    public enum WindowStyles
    {
        WS_VSCROLL = 0x00200000
    }
}
