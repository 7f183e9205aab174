namespace DrameVel.Cof.Framework.Utilities.PInvoke
{
    /// <summary>
    /// HRESULT values that the native calls return.
    /// </summary>
    public static class HResult
    {
        public const int S_OK = 0;
    }
}
