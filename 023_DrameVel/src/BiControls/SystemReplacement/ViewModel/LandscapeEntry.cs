/*
 * Groups system info providers under one landscape type with a display name, keeping the providers
 * sorted by name. A shared Unknown entry serves as a separator item, and FromSacLive builds the
 * SAC live entry from a set of systems.
 */
using System.Collections.Generic;
using System.Linq;
using BiControls.SystemReplacement.Interfaces;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using GalaSoft.MvvmLight;

namespace BiControls.SystemReplacement.ViewModel
{
    public class LandscapeEntry : ViewModelBase
    {
        /// <summary>
        /// The private constructor indexes this directly, so a landscape type without a name throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly IReadOnlyDictionary<LandscapeTypes, string> Landscapes = SystemReplacementHelper.GetLandscapeNames();

        public static LandscapeEntry Unknown { get; } = new LandscapeEntry(LandscapeTypes.Unknown);

        /// <summary>
        /// Ordered by provider Name with the default string comparer.
        /// </summary>
        public SortedObservableCollection<IReplacementSystemInfoProvider> Providers { get; } = new SortedObservableCollection<IReplacementSystemInfoProvider>((x, y) => Comparer<string>.Default.Compare(x.Name, y.Name)); 

        private LandscapeEntry(LandscapeTypes landscapeType)
        {
            Name = Landscapes[landscapeType];
            Type = landscapeType;
        }

        internal LandscapeEntry(LandscapeTypes landscapeType, IReplacementSystemInfoProvider provider) : this(landscapeType) =>
            Providers.Add(provider);

        public string Name { get; }

        public LandscapeTypes Type { get; }
        
        /// <summary>
        /// False when there are no providers.
        /// </summary>
        public bool IsRemote => Providers.Any(p => p.IsRemote);

        public override string ToString() => Name;

        internal static LandscapeEntry FromSacLive(IEnumerable<ISystemInfo> sacSystems)
        {
            var le = new LandscapeEntry(LandscapeTypes.SacLive);
            // Keeps only SAC systems enabled for live data connections, passed through
            // DistinctBySelector on HostName.
            var sacSysInfos = sacSystems.OfType<ISacSystemInfo>().Where(s => s.EnabledForLiveDataConnections).DistinctBySelector(s => s.HostName).ToList();
            if (sacSysInfos.Count < 1)
            {
                // With no matching system the entry gets the Empty placeholder provider instead of
                // an empty provider list.
                le.Providers.Add(SacLiveSystemProvider.Empty);
                return le;
            }
            le.Providers.AddRange(sacSysInfos.Select(s => new SacLiveSystemProvider(s)), false);
            return le;
        }
    }
}
