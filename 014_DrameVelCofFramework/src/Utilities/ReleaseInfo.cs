namespace DrameVel.Cof.Framework.Utilities
{
    using DrameVel.Cof.Framework.Configuration;
    using DrameVel.Cof.Framework.Logging;
    using DrameVel.Cof.Interfaces.Logging;
    using DrameVel.Cof.Interfaces.Utils;

    /// <summary>
    /// Gibt an, ob weitere Funktionsumfaenge zur Verfuegung stehen oder nicht.
    /// </summary>
    public class ReleaseInfo : IReleaseInfo
    {
        /// <summary>
        /// Versionsnummer am Stichtag des Entwicklungsrealeases ist 2.8.
        /// </summary>
        /// <remarks>Diese Variable bitte nie aktualisieren!</remarks>
        private const int cMajorVersion = 2;

        /// <summary>
        /// Versionsnummer am Stichtag des Entwicklungsrealeases ist 2.8.
        /// </summary>
        private const int cLatestMinorVersion = 8;

        /// <summary>Aktuellste Versionsnummer</summary>
        public int LatestMinorVersion
        {
            get
            {
                return cLatestMinorVersion;
            }
        }

        /// <summary>
        /// Versionsnummer minor version der aktuell installierten Version.
        /// </summary>
        public int MinorVersion
        {
            get
            {
                // -1 marks "not yet read"; a non-negative value is cached, so the configuration is
                // read and logged only once.
                if (mMinorVersion < 0)
                {
                    mMinorVersion = RetrieveMinorVersion();
                }

                return mMinorVersion;
            }
        }

        /// <summary>
        /// Prueft ob die minor version mindestens iMinorVersion ist.
        /// </summary>
        /// <param name="iMinorVersion">Zu ueberpruefende Versionsnummer.</param>
        /// <returns>Installierte Version entspricht mindestens dem geforderten Level.</returns>
        public bool IsMinorVersion(int iMinorVersion)
        {
            // Compares only the minor number; the major version is fixed and never consulted.
            return this.MinorVersion >= iMinorVersion;
        }

        private int RetrieveMinorVersion()
        {
            VersionConfiguration config = new VersionConfiguration();
            // .Value throws if the configuration has no minor version, and since the cache stays
            // -1, every later access retries and throws again.
            int versionNumber = config.MinorVersion.Value;

            // The major part of the logged string is the constant, e.g. "Version: 2.5" for a
            // configured minor version of 5.
            TraceLog.Info(FrameworkLogCategory.Default, $"Version: {cMajorVersion}.{versionNumber}");

            return versionNumber;
        }

        private int mMinorVersion = -1;

        /// <summary>Full version of the installed build.</summary>
        public string Version
        {
            get { return AssemblyInfoConstants.AssemblyFileVersionString; }
        }

        public int MajorVersion
        {
            get { return cMajorVersion; }
        }

        /// <summary>Service pack of the installed build.</summary>
        public int PatchLevel
        {
            get { return int.Parse(AssemblyInfoConstants.AssemblyInfoServicePackNumber); }
        }

        /// <summary>Patch of the service pack of the installed build.</summary>
        public int Revision
        {
            get { return int.Parse(AssemblyInfoConstants.AssemblyInfoServicePackPatchNumber); }
        }
    }
}
