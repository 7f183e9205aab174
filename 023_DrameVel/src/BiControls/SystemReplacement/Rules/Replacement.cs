/*
 * A rule that lets a system of one type and platform be replaced by another, built from two
 * ReplaceableSystem entries with Source and Target roles and optionally allowed in reverse.
 * IsAllowed first checks the rule's validity, which is computed once and cached until Reset. It
 * then compares each given system's type, and the platform the helper derives for it, with the
 * rule's entries.
 */
namespace BiControls.SystemReplacement.Rules
{

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;

    using DrameVel.Cof.Framework.Extensions;
    using DrameVel.Cof.Interfaces.Logging;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

    [DebuggerDisplay("BiDirectional: {" + nameof(BiDirectional) + "}, Source: {" + nameof(Source) + "}, Target: {" + nameof(Target) + "}")]
    public class Replacement
    {
        /// <summary>
        /// Null until IsValid first runs, then the cached result of IsValidInner.
        /// </summary>
        private bool? _isValid = null;

        public Replacement()
        {
            Systems = new List<ReplaceableSystem>(2);
        }

        [XmlAttribute]
        public bool BiDirectional { get; set; }

        /// <summary>
        /// Single throws unless exactly one entry has this role, so read Source and Target only
        /// after IsValid returns true.
        /// </summary>
        [XmlIgnore]
        public ReplaceableSystem Source => Systems.Single(s => s.Role == ReplacementRoles.Source);

        [XmlIgnore]
        public ReplaceableSystem Target => Systems.Single(s => s.Role == ReplacementRoles.Target);

        public bool IsValid()
        {
            return (bool)(_isValid ?? (_isValid = IsValidInner()));
        }

        public bool IsAllowed(ISystemInfo source, ISystemInfo target)
        {
            // An invalid rule returns false before the null checks, so null arguments throw only
            // for a valid rule.
            if (!IsValid())
            {
                return false;
            }

            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            var sourceSystem = Source;
            var targetSystem = Target;
            PlatformTypes sourcePlatform = SystemReplacementHelper.GetPlatform(source);
            PlatformTypes targetPlatform = SystemReplacementHelper.GetPlatform(target);

            // Check for direct (uni-directional) replacement match
            if (IsMatch(sourceSystem, source, sourcePlatform) && IsMatch(targetSystem, target, targetPlatform))
            {
                return true;
            }

            // Check for inverse (bi-directional) replacement match
            return BiDirectional && IsMatch(targetSystem, source, sourcePlatform) && IsMatch(sourceSystem, target, targetPlatform);
        }

        public List<ReplaceableSystem> Systems { get; set; }

        /// <summary>
        /// Clears the cached validity so the next IsValid call checks Systems again after they
        /// change.
        /// </summary>
        internal void Reset()
        {
            _isValid = null;
        }

        private bool IsValidInner()
        {
            // Valid only with exactly two entries holding one Source and one Target role, in
            // either order; a null entry fails through the null-conditional comparisons.
            if (Systems.Count == 2
                && (Systems[0]?.Role == ReplacementRoles.Source && Systems[1]?.Role == ReplacementRoles.Target
                    || Systems[1]?.Role == ReplacementRoles.Source && Systems[0]?.Role == ReplacementRoles.Target))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Type and platform must both match exactly; a rule on PlatformTypes.None matches only
        /// systems whose derived platform is None.
        /// </summary>
        private static bool IsMatch(ReplaceableSystem repSys, ISystemInfo sysInfo, PlatformTypes platform)
        {
            return repSys.Type == sysInfo.SystemType && repSys.Platform == platform;
        }
    }
}
