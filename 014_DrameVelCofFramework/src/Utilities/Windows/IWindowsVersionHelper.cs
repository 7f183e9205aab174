/*
 * Tells whether the running Windows is at least a given version, either a named release or a
 * major, minor and build number.
 */
using System;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    public interface IWindowsVersionHelper
    {
        bool IsWinEightOneOrNewer { get; }

        bool IsWinTenRedstoneOneOrNewer { get; }

        bool IsWinTenRedstoneTwoOrNewer { get; }

        bool IsOsVersionEqualToOrNewer(int major, int minor, int build = 0);

        bool IsOsVersionEqualToOrNewer(Version version);
    }
}
