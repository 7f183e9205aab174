using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.SystemReplacement
{
    /// <summary>
    /// An SRU replacement item. In a nutshell, it is a wrapper around an ISystemInfo
    /// to extend the ISystemInfo by adding a replacement target to an instance of an object. Additionally,
    /// a replacement item provides references to information where this ISystemInfo was extracted.
    /// </summary>
    public class SystemReplacementItem
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="sourceSystemInfo">The source ISystemInfo to replace.</param>
        /// <param name="dataProviderKey">Helper index for archived RPT or WEBI data based on <see cref="ICrDataProvider"/>.</param>
        /// <param name="isPlanningSystem">Helper info to let the controls implementing the MVP pattern know whether
        /// the system info belongs to the planning system or to the actual planning object.</param>
        /// <param name="targetSystemInfo">Optional target to add to the instance. Set it to null to
        /// remove an existing target.</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        internal SystemReplacementItem(ISystemInfo sourceSystemInfo, string dataProviderKey = null,
            bool isPlanningSystem = false, ISystemInfo targetSystemInfo = null)
        {
            // A source is always required. Only the target is optional.
            SourceSystemInfo = sourceSystemInfo ?? throw new ArgumentNullException(nameof(sourceSystemInfo));
            TargetSystemInfo = targetSystemInfo;
            // The identity check uses references only, so two distinct objects that describe the
            // same system are accepted.
            if (TargetSystemInfo != null && ReferenceEquals(sourceSystemInfo, targetSystemInfo))
            {
                throw new ArgumentException("Provided source and target systems are the same.");
            }
            // The planning flag and key are stored as given. A null key is allowed and means no
            // data provider index.
            IsPlanningSystem = isPlanningSystem;
            DataProviderKey = dataProviderKey;
        }

        /// <summary>
        /// The underlying ISystemInfo to replace.
        /// </summary>
        public ISystemInfo SourceSystemInfo { get; }

        /// <summary>
        /// The underlying ISystemInfo to be used as a new replacement target.
        /// </summary>
        public ISystemInfo TargetSystemInfo { get; private set; }

        /// <summary>
        /// The system info is part of an underlying planning service (not the IBP BPC 3.1 system service).
        /// Mostly used for setting the replacement target in the underlying CR model <see cref="CrPlanningObjectUsage"/>.
        /// </summary>
        public bool IsPlanningSystem { get; }

        /// <summary>
        /// Helper value to index archived RPT or WEBI data based on <see cref="ICrDataProvider"/>.
        /// </summary>
        public string DataProviderKey { get; }

        internal void SetTarget(ISystemInfo target)
        {
            // A null target is rejected here, even though the constructor accepts null to mean no
            // target.
            TargetSystemInfo = target ?? throw new ArgumentNullException(nameof(target));
            // The same reference check as in the constructor applies, so an item never accepts its
            // own source as the target.
            if (ReferenceEquals(SourceSystemInfo, TargetSystemInfo))
            {
                throw new ArgumentException("Provided source and target systems are the same.");
            }
        }
    }
}
