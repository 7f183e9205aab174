/*
 * Locks and unlocks the underlying Excel worksheet with a fixed password through late-bound calls,
 * and treats a sheet as plugin-managed when a name built from a fixed prefix plus the sheet's own
 * name resolves on it.
 */
namespace DrameVel.Cof.Core.Excel
{
    using DrameVel.Cof.Interfaces.Excel;
    using DrameVel.Cof.Interfaces.Excel.Protection;
    using DrameVel.Cof.Interfaces.Plugin;
    using DrameVel.Cof.Interfaces.Plugin.Excel;
    using System.Collections.Generic;

    internal class EPMaddinCustomProtection : IPluginCustomProtection
    {
        private const string FORMATSHEET_PWD         = "<FORMATSHEET_PASSWORD>";
        private const string EMPFORMATINGSHEETNAME   = "!EPMClientFormattingSheet";

        List<ICofCustomProtectionOption> IPluginCustomProtection.CustomProtectionOptions
        {
            // Callers get null here, not an empty list.
            get { return null; }
        }

        bool IPluginCustomProtection.Protect(ICofWorksheet ws)
        {
            if (ws?.Worksheet != null)
            {
                ((dynamic)ws.Worksheet).Protect(FORMATSHEET_PWD);
            }
            // Reports success even when there is no underlying worksheet to protect.
            return true;
        }

        bool IPluginCustomProtection.ProtectionIsManagedByPlugin(ICofWorksheet ws)
        {
            try
            {
                // For a sheet named Data, the key is the prefix followed by Data; any exception
                // from the late-bound lookup ends in false.
                if (((dynamic)ws?.Worksheet)?.Names[EMPFORMATINGSHEETNAME + ((dynamic)ws?.Worksheet)?.Name] != null)
                {
                    return true;
                }
            }
            catch { }

            return false;
        }

        bool IPluginCustomProtection.Unprotect(ICofWorksheet ws)
        {
            if (ws?.Worksheet != null)
            {
                ((dynamic)ws.Worksheet).Unprotect(FORMATSHEET_PWD);
            }
            return true;
        }
    }
}
