namespace DrameVel.Cof.Framework.Utilities.PInvoke.Adapter
{
    /// <summary>
    /// Part of the <see cref="IAdaptableNativeMethods"/> abstraction. 
    /// Provides an API for client components to check for the existence of native methods before calling them.
    /// </summary>
    public interface INativeMethodCheck
    {
        /// <summary>
        /// This allows custom library adapters to check whether a given native method exists in the given library,
        /// depending on the version of currently-used OS.
        /// </summary>
        bool CheckIfMethodExists(string library, string methodName);
    }
}
