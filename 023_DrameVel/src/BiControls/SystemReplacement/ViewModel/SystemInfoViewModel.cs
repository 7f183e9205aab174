/*
 * Wraps a system info for the replacement UI, keeping one view model per system info instance in a
 * static cache that Create fills and ClearCache empties. The constructor works out the platform
 * and whether the system may be a replacement target, then queues SetPropertyNameValues on the
 * current dispatcher at ContextIdle priority. That method builds the display rows later and raises
 * HasPropertyNameValues once they are added. Each row pairs two found property values, with the
 * shorter one in the first slot.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using BiControls.SystemReplacement.Rules;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using GalaSoft.MvvmLight;
using DrameVel.Cof.FrameworkExt.UI.Utilities;

namespace BiControls.SystemReplacement.ViewModel
{
    public class SystemInfoViewModel : ViewModelBase
    {
        /// <summary>
        /// Number of leading display properties that SetPropertyNameValues skips when building
        /// rows.
        /// </summary>
        public const Int32 PrimaryPropertyCount = 2;

        public ObservableCollectionWithRanges<NameValueSequence> PropertyNameValues { get; } = new ObservableCollectionWithRanges<NameValueSequence>();

        private SystemInfoViewModel(ISystemInfo systemInfo)
        {
            SystemInfo = systemInfo ?? throw new ArgumentNullException(nameof(systemInfo));
            Platform = SystemReplacementHelper.GetPlatform(systemInfo);
            IsAllowedTarget = SystemReplacementHelper.IsAllowedTarget(SystemInfo.SystemType, Platform);

            // As expensive as this operation is (we load the DisplayProperties, and use reflection to get several properties from the system info instances),
            //   We delay it to avoid delaying the instanciation of this VM. We can show the VM in the UI, and then load the properties.
            Dispatcher.CurrentDispatcher.InvokeAsync(SetPropertyNameValues, DispatcherPriority.ContextIdle);
        }

        private static readonly ConcurrentDictionary<ISystemInfo, SystemInfoViewModel> Cache = new ConcurrentDictionary<ISystemInfo, SystemInfoViewModel>();

        public ISystemInfo SystemInfo { get; }

        public PlatformTypes Platform { get; }

        /// <summary>
        /// Indicates whether the info is allowed to be a target for replacement.
        /// </summary>
        public Boolean IsAllowedTarget { get; }

        public Boolean HasPropertyNameValues => PropertyNameValues.Count > 0;

        internal static SystemInfoViewModel Create(ISystemInfo systemInfo)
        {
            // The cache is keyed by instance, so repeated calls with the same ISystemInfo return
            // the view model stored first.
            return Cache.GetOrAdd(systemInfo, new SystemInfoViewModel(systemInfo));
        }

        internal static void ClearCache()
        {
            Cache.Clear();
        }

        private void SetPropertyNameValues()
        {
            var srr = SystemReplacementRules.Instance;
            var props = SystemReplacementHelper.GetPropertyInfos(SystemInfo.GetType());
            var displayProperties =
                srr.GetDisplayProperties(SystemInfo.SystemType)
                   .Skip(PrimaryPropertyCount);
            var q = new Queue<KeyValuePair<String, String>>();
            var values = new List<NameValueSequence>();
            foreach (var prop in displayProperties)
            {
                // Properties with no value found are dropped, so they never take up a slot in a
                // row.
                if (SystemReplacementHelper.TryGetPropertyValue(SystemInfo, prop.Name, prop.SubPropertyName, props, out var val))
                {
                    // A non-blank Alias replaces the property name as the row label.
                    var name = String.IsNullOrWhiteSpace(prop.Alias) ? prop.Name : prop.Alias;
                    var add = new KeyValuePair<String, String>(name, val.Trim());
                    q.Enqueue(add);
                    // Rows are emitted two values at a time. For example, values "abc" then "x"
                    // are swapped because 3 > 1, giving the row ("x", "abc"). Lengths are compared
                    // after trimming.
                    if (q.Count >= 2)
                    {
                        var p1 = q.Dequeue();
                        var p2 = q.Dequeue();
                        if (p1.Value.Length > p2.Value.Length)
                        {
                            var p = p2;
                            p2 = p1;
                            p1 = p;
                        }
                        values.Add(new NameValueSequence(p1.Key, p1.Value, p2.Key, p2.Value));
                    }
                }
            }
            // An odd count leaves one value queued. With three found values, the third becomes a
            // row whose first slot is null.
            if (q.Count == 1)
            {
                var direct = q.Dequeue();
                values.Add(new NameValueSequence(null, null, direct.Key, direct.Value));
            }
            PropertyNameValues.AddRange(values); // Change is notified via RaisePropertyChanged below...
            
            RaisePropertyChanged(nameof(HasPropertyNameValues));
        }
    }

    /// <summary>
    /// Names and Values are parallel two-element arrays: index 0 is the shorter pair, index 1 the
    /// longer or single one.
    /// </summary>
    public struct NameValueSequence
    {
        internal NameValueSequence(String n1, String v1, String n2, String v2)
        {
            Names = new[] {n1, n2};
            Values = new[] { v1, v2};
        }

        public String[] Names { get; }
        public String[] Values { get; }
    }
}
