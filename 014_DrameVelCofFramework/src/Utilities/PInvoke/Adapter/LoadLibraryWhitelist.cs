using System;
using System.Collections.Generic;
using System.IO;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.Adapter
{
    /// <summary>
    /// The libraries that <see cref="WindowsApiAdapter.LoadLibrary"/> may load: those whose
    /// functions the DPI handling checks for.
    /// </summary>
    internal static class LoadLibraryWhitelist
    {
        private static readonly HashSet<string> Libraries =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "user32.dll", "SHCore.dll" };

        /// <summary>
        /// Only a bare file name is accepted, so a path to a library of the same name elsewhere is
        /// refused.
        /// </summary>
        public static bool IsLibraryWhitelisted(string library)
        {
            return !String.IsNullOrWhiteSpace(library) && Path.GetFileName(library) == library && Libraries.Contains(library);
        }
    }
}
