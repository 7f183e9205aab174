/*
 * Native interop structure laid out in declared field order with 1-byte packing.
 */
using System.Runtime.InteropServices;

namespace DrameVel.Cof.Core.Office
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
    public struct structHIGHCONTRAST
    {
        #region Member Variables 

        public uint cbSize;
        public int dwFlags;

        /// <summary>
        /// Marshalled as a pointer to a UTF-16 string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpszDefaultScheme;

        #endregion
    }
}
