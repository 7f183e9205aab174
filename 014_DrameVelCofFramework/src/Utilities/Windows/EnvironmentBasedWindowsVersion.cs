using System;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    /// <summary>
    /// Helper class for Windows versions.
    /// </summary>
    public class EnvironmentBasedWindowsVersion : IWindowsVersionHelper
    {
        /// <summary>
        /// Each flag stays null until its property is first read, then holds the result for the
        /// process; being static, the cache is shared by every instance.
        /// </summary>
        private static bool? _isEightOneOrNewer;
        private static bool? _isWin10RedstoneOneOrNewer;
        private static bool? _isWin10RedstoneTwoOrNewer;

        /// <summary>
        /// Lazy defaults to thread-safe creation, so concurrent first reads of Instance still yield
        /// one object.
        /// </summary>
        private static readonly Lazy<IWindowsVersionHelper> _lazySingleton =
            new Lazy<IWindowsVersionHelper>(() => new EnvironmentBasedWindowsVersion());

        /// <summary>
        /// Gets the single instance of this class.
        /// </summary>
        /// <value>
        /// The single instance.
        /// </value>
        public static IWindowsVersionHelper Instance => _lazySingleton.Value;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentBasedWindowsVersion"/> class.
        /// </summary>
        private EnvironmentBasedWindowsVersion()
        {
        }

        /// <summary>
        /// Gets a flag, whether we are running in Windows 8.1 or newer.
        /// </summary>
        public bool IsWinEightOneOrNewer
        {
            get
            {
                // Two threads reading at once may both compute the check; the outcome is the same,
                // so the duplicate work is harmless.
                if (!_isEightOneOrNewer.HasValue)
                {
                    // Windows 8.1 reports version 6.3; build defaults to 0, so any 6.3 build
                    // counts.
                    _isEightOneOrNewer = IsOsVersionEqualToOrNewer(6, 3);
                }

                return _isEightOneOrNewer.Value;
            }
        }

        /// <summary>
        /// Determines whether the client OS version is greater than or equal to Win10Redstone1(10.0.14393).
        /// </summary>
        public bool IsWinTenRedstoneOneOrNewer
        {
            get
            {
                if (!_isWin10RedstoneOneOrNewer.HasValue)
                {
                    // Version comparison goes major, then minor, then build, so 10.0.14393 and
                    // every later build return true, and 10.0.10586 returns false.
                    _isWin10RedstoneOneOrNewer = IsOsVersionEqualToOrNewer(10, 0, 14393);
                }

                return _isWin10RedstoneOneOrNewer.Value;
            }
        }

        /// <summary>
        /// Determines whether the current OS is equal or newer than WinTen Redstone Two release(10.0.15063).
        /// </summary>
        public bool IsWinTenRedstoneTwoOrNewer
        {
            get
            {
                if (!_isWin10RedstoneTwoOrNewer.HasValue)
                {
                    _isWin10RedstoneTwoOrNewer = IsOsVersionEqualToOrNewer(10, 0, 15063);
                }

                return _isWin10RedstoneTwoOrNewer.Value;
            }
        }

        /// <summary>
        /// Checks if the code runs on a client OS which is equal to or newer than the specified version.
        /// </summary>
        /// <param name="major">The major.</param>
        /// <param name="minor">The minor.</param>
        /// <param name="build">The build.</param>
        /// <returns></returns>
        public bool IsOsVersionEqualToOrNewer(int major, int minor, int build = 0)
        {
            return IsOsVersionEqualToOrNewer(new Version(major, minor, build));
        }

        /// <summary>
        /// Checks if the code runs on a client OS which is equal to or newer than the specified version.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <returns></returns>
        public bool IsOsVersionEqualToOrNewer(Version version)
        {
            // The reported version can be lower than the installed one when the application
            // manifest does not declare support for newer Windows, so these checks follow that
            // manifest.
            return Environment.OSVersion.Version >= version;
        }
    }
}
