/*
 * Lets a plugin offer its own protection options. It can take over protecting and unprotecting the
 * sheets it says it manages, and reports each outcome as a bool.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginCustomProtection
    {
        List<ICofCustomProtectionOption> CustomProtectionOptions { get; }

        bool ProtectionIsManagedByPlugin(ICofWorksheet ws);

        bool Unprotect(ICofWorksheet ws);
        bool Protect(ICofWorksheet ws);
    }
}
