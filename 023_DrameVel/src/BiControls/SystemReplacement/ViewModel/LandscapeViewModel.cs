/*
 * Drives the page where the user picks a landscape, a provider within it and a replacement system
 * for the selected source. Landscapes are built once, lazily, with Unknown separator entries
 * inserted around the SAC group and before Existing. The selected provider falls back to the first
 * provider of the selected landscape. Whether OK is allowed is cached under a lock and keyed on
 * the source and target references, so the rule check reruns only when either changes. OK asks for
 * confirmation when source and target look alike, then sets the target and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using BiControls.OpenDialogs.Helpers;
using BiControls.SystemReplacement.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;


namespace BiControls.SystemReplacement.ViewModel
{
    public class LandscapeViewModel : ReplacementSubPageViewModel
    {
        private SystemInfoViewModel _selectedReplacement;
        private LandscapeTypes? _selectedLandscape;
        private IReadOnlyList<KeyValuePair<LandscapeTypes, LandscapeEntry>> _landscapes;
        private IReplacementSystemInfoProvider _selectedSystemInfoProvider;
        /// <summary>
        /// Cached answer of CanExecuteOk; null means it must be recomputed.
        /// </summary>
        private bool? _lastIsAllowedReplacement;
        private ISystemInfo _lastSource;
        private ISystemInfo _lastTarget;

        public IReadOnlyList<KeyValuePair<LandscapeTypes, LandscapeEntry>> Landscapes => _landscapes ?? (_landscapes = GetLandscapes());
        
        public LandscapeTypes SelectedLandscape
        {
            // On first read this picks the first non-Unknown key; First throws if the list holds
            // no such entry.
            get => _selectedLandscape ?? (_selectedLandscape = Landscapes.First(kvp => kvp.Key != LandscapeTypes.Unknown).Key) ?? LandscapeTypes.Unknown;
            set
            {
                // Changing the landscape also changes which entry and default provider are shown,
                // so both are announced.
                if (Set(ref _selectedLandscape, value ))
                {
                    // ReSharper disable once ExplicitCallerInfoArgument
                    RaisePropertyChanged(nameof(SelectedLandscapeEntry));
                    RaisePropertyChanged(nameof(SelectedSystemInfoProvider));
                }
            }
        }

        public LandscapeEntry SelectedLandscapeEntry => Landscapes.FirstOrDefault(l => l.Key == SelectedLandscape).Value;
        
        public IReplacementSystemInfoProvider SelectedSystemInfoProvider
        {
            // Without an explicit choice, the first provider of the selected landscape is used.
            get => _selectedSystemInfoProvider ?? SelectedLandscapeEntry?.Providers.FirstOrDefault();
            set
            {
                // An explicitly chosen provider is given the parent's owner window.
                if (Set(ref _selectedSystemInfoProvider, value ) && _selectedSystemInfoProvider != null)
                    _selectedSystemInfoProvider.Owner = ReplacementViewModel?.OwnerWindow;
            }
        }

        public SystemInfoViewModel SelectedReplacement
        {
            get => _selectedReplacement;
            set
            {
                lock (_syncRoot)
                {
                    Set(ref _selectedReplacement, value);
                    // Clearing the cache makes the next CanExecuteOk recompute for the new target.
                    _lastIsAllowedReplacement = null;
                }
            }
        }
        
        #region Commands

        public ICommand LogonCommand => new RelayCommand(ExecutedLogon, CanExecuteLogon);

        public ICommand OkCommand => new RelayCommand(ExecutedOk, CanExecuteOk);
        
        #endregion

        private readonly object _syncRoot = new object();

        internal LandscapeViewModel(SystemReplacementViewModel sysRepVm) : base(sysRepVm)
        {
        }

        /// <summary>
        /// Clears selection and cache fields directly, without raising change notifications.
        /// </summary>
        internal void Reset()
        {
            _lastIsAllowedReplacement = null;
            _selectedReplacement = null;
            _lastSource = null;
            _lastTarget = null;
        }

        private bool CanExecuteOk()
        {
            if (_selectedReplacement == null || ReplacementViewModel?.SelectedReplacementItem?.Source == null)
                return false;
            // Double-checked: the unlocked test skips the lock when the cache already matches; the
            // locked test stops two threads from both recomputing. Allowed means the target itself
            // reports IsAllowedTarget and the helper accepts the source type and platform paired
            // with the target type and platform.
            if (!AreSelectedItemsSynced())
            {
                lock (_syncRoot)
                {
                    if (!AreSelectedItemsSynced())
                    {
                        var type = ReplacementViewModel.SelectedReplacementItem.Source.SystemType;
                        var platform = ReplacementViewModel.SelectedReplacementItem.SourcePlatform;
                        var targetType = _selectedReplacement.SystemInfo.SystemType;
                        var targetPlatform = _selectedReplacement.Platform;
                        _lastIsAllowedReplacement = 
                            _selectedReplacement.IsAllowedTarget && 
                            SystemReplacementHelper.IsAllowedReplacement(type, platform, targetType, targetPlatform);
                        _lastTarget = _selectedReplacement.SystemInfo;
                        _lastSource = ReplacementViewModel.SelectedReplacementItem.Source;
                    }
                }
            }
            // By this point the cache is set, either earlier or just above.
            return _lastIsAllowedReplacement.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool AreSelectedItemsSynced()
        {
            if (!_lastIsAllowedReplacement.HasValue || _lastTarget == null || _lastSource == null) 
                return false;
            // Compared by reference, so an equal but distinct ISystemInfo object counts as a
            // change.
            return _lastTarget == _selectedReplacement?.SystemInfo && _lastSource == ReplacementViewModel?.SelectedReplacementItem?.Source;
        }
        
        private void ExecutedOk()
        {
            // Invalidates the cache so the next CanExecuteOk recomputes.
            _lastIsAllowedReplacement = null;
            var source = ReplacementViewModel.SelectedReplacementItem.Source;
            // A source that looks the same as the chosen target needs a Yes from the user; any
            // other answer leaves the page unchanged.
            if (AreSimilar(source, SystemReplacementHelper.GetPlatform(source), SelectedReplacement.SystemInfo, SelectedReplacement.Platform))
            {
                if (!(MessageBox.Show(ConnectionsControlHelper.Localize("msg.sys.replace.same.sys.id", 
                        $"The source (from workbook) and target (replacement) systems have same id / name.\r\n\r\nSystem Id: {source.SystemId}\r\n\r\nDo you still want to replace?", 
                        source.SystemId),
                        "Analysis", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes))
                    return;
            }

            ReplacementViewModel.SelectedReplacementItem.Target = SelectedReplacement.SystemInfo;
            ReplacementViewModel.NavService.GoBack();
        }

        private static bool AreSimilar(ISystemInfo first, dramevel.ip.bi.pioneer.common.commands.PlatformTypes firstPlatform, ISystemInfo second, dramevel.ip.bi.pioneer.common.commands.PlatformTypes secondPlatform)
        {
            // Example: different objects on the same platform with ids "X1" and "x1" and display
            // names differing only in case count as similar; a different platform makes them not
            // similar.
            if (first == null || second == null) return false;
            if (first == second) return true;
            return firstPlatform == secondPlatform && string.Equals(first.SystemId, second.SystemId, StringComparison.OrdinalIgnoreCase) && string.Equals(first.DisplayName, second.DisplayName, StringComparison.OrdinalIgnoreCase);
        }
        
        /// <summary>
        /// Logon is offered only for a remote provider that is not yet logged on.
        /// </summary>
        private bool CanExecuteLogon() => SelectedSystemInfoProvider?.IsRemote == true && !SelectedSystemInfoProvider.IsLoggedOn;

        private void ExecutedLogon()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                SelectedSystemInfoProvider.Logon();
                // After a logon the existing local provider is reset; the cursor is restored in
                // finally even if Logon throws.
                LocalSystemInfoProvider.Existing.Reset();
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private static IReadOnlyList<KeyValuePair<LandscapeTypes, LandscapeEntry>> GetLandscapes()
        {
            // Every landscape type except Unknown for which the helper returns an entry, in enum
            // order.
            var landscapes = Enum.GetValues(typeof (LandscapeTypes)).OfType<LandscapeTypes>()
                .Where(lt => lt != LandscapeTypes.Unknown)
                .Select(lt =>(lt, le: SystemReplacementHelper.GetLandscapeEntry(lt)))
                .Where(a => a.le != null)
                .Select(a => new KeyValuePair<LandscapeTypes, LandscapeEntry>(a.lt, a.le))
                .ToList();
            // Example: [A, S1, S2, B, Existing] with S1 and S2 as SAC becomes [A, U, S1, S2, B,
            // Existing], then [A, U, S1, S2, U, B, Existing], then [A, U, S1, S2, U, B, U,
            // Existing].
            var sacIndex = landscapes.FindIndex(kvp => SystemReplacementHelper.IsSacLandscape(kvp.Key));
            InsertUnknownLandscapeItem(landscapes, sacIndex, true);
            var lastSacIndex = landscapes.FindLastIndex(kvp => SystemReplacementHelper.IsSacLandscape(kvp.Key));
            InsertUnknownLandscapeItem(landscapes, lastSacIndex, false);
            var existingIndex = landscapes.FindIndex(kvp => kvp.Key == LandscapeTypes.Existing);
            InsertUnknownLandscapeItem(landscapes, existingIndex, true);
            return landscapes;
        }

        /// <summary>
        /// Inserts the Unknown separator before index, or after it when isBefore is false. It skips
        /// an index that is not found, a before-insert at the start, an after-insert at the end,
        /// any list of three or fewer items, and a slot that already holds Unknown.
        /// </summary>
        private static void InsertUnknownLandscapeItem(List<KeyValuePair<LandscapeTypes, LandscapeEntry>> list, int index, bool isBefore)
        {
            if (isBefore)
            {
                if (index <= 0)
                    return;
                if (list.Count <= 3)
                    return;
            }
            if (!isBefore)
            {
                if (index < 0)
                    return;
                if (list.Count <= 3)
                    return;
                if (index >= list.Count - 1)
                    return;
            }
            var testIndex = index + (isBefore ? 0 : 1);
            if (list[testIndex].Key == LandscapeTypes.Unknown)
                return;
            list.Insert(testIndex, new KeyValuePair<LandscapeTypes, LandscapeEntry>(LandscapeTypes.Unknown, LandscapeEntry.Unknown));
        }
    }
}
