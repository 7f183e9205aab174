/*
 * Lists the three kinds of profile target and maps each one to the short label shown for it.
 */
using System;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    /// <summary>
    /// Defines the type of target.
    /// </summary>
    internal enum ProfileTargetType
    {
        Bpc,

        NetWeaver,

        Local,
    }

    /// <summary>
    /// Public <see cref="ProfileTargetType"/> extension methods.
    /// </summary>
    internal static class ProfileTargetTypeExtension
    {
        /// <summary>
        /// Returns "BPC", "NW" or "Local"; any other value, such as an out-of-range integer cast to
        /// the enum, throws ArgumentException.
        /// </summary>
        public static string Description(this ProfileTargetType targetType)
        {
            switch (targetType)
            {
                case ProfileTargetType.Bpc:
                    return "BPC";

                case ProfileTargetType.NetWeaver:
                    return "NW";

                case ProfileTargetType.Local:
                    return "Local";

                default:
                    throw new ArgumentException();
            }
        }
    }
}
