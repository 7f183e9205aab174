/*
 * Orders data providers for sorting. The default comparer puts providers whose system has SSO
 * enabled ahead of those without it. The SAC edition comparer first puts SAC providers ahead and
 * uses the SSO order only to break ties.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class DefaultDataProviderComparer : IComparer<ICrDataProvider>
    {
        public static IComparer<ICrDataProvider> Instance { get; } = new DefaultDataProviderComparer();

        /// <summary>
        /// Only subclasses and the static Instance can construct this type.
        /// </summary>
        protected DefaultDataProviderComparer()
        {
        }

        public virtual int Compare(ICrDataProvider x, ICrDataProvider y)
        {
            // A null provider, data source or system info counts as SSO disabled.
            bool a = x?.DataSourceInfo?.SystemInfo?.SsoEnabled ?? false;
            bool b = y?.DataSourceInfo?.SystemInfo?.SsoEnabled ?? false;
            // The arguments are swapped (b, a), so true sorts before false, which gives descending
            // order.
            return System.Collections.Generic.Comparer<bool>.Default.Compare(b, a);
        }
    }

    public class SacEditionDataProviderListComparer : DefaultDataProviderComparer
    {
        public override int Compare(ICrDataProvider x, ICrDataProvider y)
        {
            bool xIsSac =
                x?.DataSourceInfo?.SystemInfo is ISacSystemInfo ||
                x?.DataSourceInfo?.SystemInfo?.IsProvidedBySystemInfoProvider == true;
            bool yIsSac =
                y?.DataSourceInfo?.SystemInfo is ISacSystemInfo ||
                y?.DataSourceInfo?.SystemInfo?.IsProvidedBySystemInfoProvider == true;
            // The arguments are swapped again, so SAC providers come first. Only equal SAC status
            // falls through to the SSO comparison.
            var sacYesNoComparison = System.Collections.Generic.Comparer<bool>.Default.Compare(yIsSac, xIsSac);
            if (sacYesNoComparison != 0)
            {
                return sacYesNoComparison;
            }

            return base.Compare(x, y);
        }
    }
}
