/*
 * Maps between BOE version numbers and DswsVersion values in both directions: a Version with major
 * 12 becomes Version_3_1 and major 14 picks 4_0 to 4_3 by its minor, while a name such as
 * Version_4_1 is parsed back into a Version. The mapping is lossy, so 12.5 maps to 3_1 and 14.7 to
 * 4_3.
 */
using System;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    public static class BoeVersionHelper
    {
        /// <summary>
        /// GetBoeVersion falls back to this when its input is null or blank.
        /// </summary>
        public static DswsVersion StandardDswsVersion { get; } = DswsVersion.Version_4_1;

        public static DswsVersion GetDswsVersion(Version version)
        {
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }
            if (version.Major == 12)
            {
                return DswsVersion.Version_3_1;
            }
            if (version.Major != 14)
            {
                throw new Exception($"Not supported DSWS version {version}");
            }
            switch (version.Minor)
            {
                case 0:
                    return DswsVersion.Version_4_0;
                case 1:
                    return DswsVersion.Version_4_1;
                case 2:
                    return DswsVersion.Version_4_2;
                // Any minor of 3 or more ends here, so 14.9 maps to Version_4_3.
                default:
                    return DswsVersion.Version_4_3;
            }
        }

        public static Version GetBoeVersion(string dswsVersion)
        {
            // Lowercasing lets the lowercase "version" separator below match input like
            // "Version_4_1".
            string dswsVersToLower = dswsVersion?.Trim().ToLower();

            if (string.IsNullOrWhiteSpace(dswsVersToLower))
            {
                dswsVersToLower = StandardDswsVersion.ToString().ToLower();
            }

            // removing strings version and _ from the input version string
            // e.g.: version_4_1 -> { "", "4", "1" }
            string[] splitInput = dswsVersToLower.Split(new [] { "version" , "_" }, StringSplitOptions.RemoveEmptyEntries);

            // Anything other than exactly two parts is rejected, so "Version_4_1_0" throws.
            if (splitInput.Length != 2)
            {
                throw new ArgumentException("dswsVersion is invalid (length). Expected format: Version_<major>_<minor> where major and minor are integers: " + dswsVersion);
            }
            int major;
            int minor;
            if (!int.TryParse(splitInput[0], out major) || !int.TryParse(splitInput[1], out minor))
            {
                throw new ArgumentException("dswsVersion is invalid (format). Expected format: Version_<major>_<minor> where major and minor are integers: " + dswsVersion);
            }

            // Example: "Version_4_2" gives major 4, which becomes 14, so 14.2 is returned. Majors
            // 0 to 2 pass through unchanged.
            if (major == 3)
            {   // { 12, minor };
                major = 12;
            }
            else if (major >= 4)
            {   // { 14, minor };
                major += 10;
            }

            // A negative parsed part makes the Version constructor throw
            // ArgumentOutOfRangeException.
            return new Version(major, minor);
        }
    }
}
