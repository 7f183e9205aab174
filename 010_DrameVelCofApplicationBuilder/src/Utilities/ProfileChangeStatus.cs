/*
 * Three levels of profile change: none, applied on the fly, or needing a restart.
 */
using System.Windows;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    internal enum ProfileChangeStatus
    {
        None,
        OnTheFly,
        RestartNeeded
    }
}
