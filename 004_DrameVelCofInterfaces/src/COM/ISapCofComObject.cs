using System.Runtime.InteropServices;

namespace DrameVel.Cof.Interfaces.COM
{
    /// <summary>
    /// Dual interface visible to COM, so external programs can call it early-bound or late-bound.
    /// The DispId values are the contract those callers depend on; do not renumber or reorder them.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISapCofComObject
    {
        /// <summary>
        /// Returns a bool rather than throwing, so COM callers can test whether activation
        /// succeeded.
        /// </summary>
        [DispId(0x60020000)] bool ActivatePlugin(string pluginName);
        /// <summary>
        /// Returned as object because COM callers only receive an untyped dispatch reference.
        /// </summary>
        [DispId(0x60020001)] object GetPlugin(string pluginName);

        /// <summary>
        /// Method used by external apps in order to open a file in the add-in.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="officeIsReused">Whether an existing Office session is reused.</param>
        /// <param name="callerId">The caller identifier.</param>
        /// <returns>
        /// The operation result.
        /// </returns>
        [DispId(0x60020002)] int LaunchWithFile(string fileName, bool officeIsReused, string callerId);
        /// <summary>
        /// Lets external callers check that the add-in is ready before calling the other members.
        /// </summary>
        [DispId(0x60020003)] bool AddInInitialized();
        /// <summary>
        /// Does activation and lookup in one call, saving a round trip across COM.
        /// </summary>
        [DispId(0x60020004)] object GetAndActivatePlugin(string pluginName);
    }
}
