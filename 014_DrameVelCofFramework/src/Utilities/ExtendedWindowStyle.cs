namespace DrameVel.Cof.Framework.Utilities
{
    /// <summary>
    /// Indexes of <see cref="WindowsApi.GetWindowLong"/>.
    /// </summary>
    public enum ExtendedWindowStyle
    {
        GWL_STYLE = -16
    }
}
