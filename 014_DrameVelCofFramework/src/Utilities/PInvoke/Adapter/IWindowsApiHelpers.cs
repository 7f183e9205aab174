using System;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.Adapter
{
    /// <summary>
    /// Interface to declare functionalities which are not native functionalities themself, but provide help to work with native methods.
    /// </summary>
    public interface IWindowsApiHelpers
    {
        /// <summary>
        /// Retrieves the signed high-order word from the given 32-bit value.
        /// </summary>
        /// <param name="intPtr">64-bit pointer. Only the low-order 32-bit should be significant.</param>
        /// <returns>The return value is the high-order word.</returns>
        int SignedHIWORD(IntPtr intPtr);

        /// <summary>
        /// Retrieves the signed high-order word from the given 32-bit value.
        /// </summary>
        /// <param name="n">32-bit value to convert.</param>
        /// <returns>The return value is the high-order word.</returns>
        int SignedHIWORD(int n);

        /// <summary>
        /// Retrieves the signed low-order word from the given 32-bit value.
        /// </summary>
        /// <param name="intPtr">64-bit pointer. Only the low-order 32-bit should be significant.</param>
        /// <returns>The return value is the low-order word.</returns>
        int SignedLOWORD(IntPtr intPtr);
        
        /// <summary>
        /// Retrieves the signed low-order word from the given 32-bit value.
        /// </summary>
        /// <param name="n">The value to be converted.</param>
        /// <returns>The return value is the low-order word.</returns>
        int SignedLOWORD(int n);
    }
}
