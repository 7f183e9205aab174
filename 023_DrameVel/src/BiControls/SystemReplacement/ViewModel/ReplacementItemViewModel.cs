using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using Dispatcher = System.Windows.Threading.Dispatcher;
using DispatcherPriority = System.Windows.Threading.DispatcherPriority;
using BiControls.OpenDialogs.Helpers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.SystemReplacement.ViewModel
{
    /// <summary>
    /// Item for one found source system and its chosen target. A grouped item (Key equal to
    /// GroupKey) has no holder and collects owners and systems; any other item must have a holder.
    /// </summary>
    public class ReplacementItemViewModel : ViewModelBase
    {
        /// <summary>
        /// Clipboard format name used by both copy and paste, so paste only picks up data this
        /// class put there.
        /// </summary>
        private static readonly String ClipboardFormat = typeof (ISystemInfo).FullName ?? "ISystemInfo";
        public const String GroupKey = "*";

        internal ReplacementItemViewModel(ISystemInfoHolder holder, String key, ISystemInfo source, String name, Boolean isPlanning = false)
        {
            if (String.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("DS Key cannot be empty", "key");
            }

            Key = key;
            Name = name;
            Source = source ?? throw new ArgumentNullException("source");
            SourcePlatform = SystemReplacementHelper.GetPlatform(source);
            _isPlanning = isPlanning;
            Holder = holder;
            // Enforces the holder rule: a null holder is allowed only for a grouped item, and a
            // grouped item must have a null holder.
            if ((holder == null && !IsGrouped) || (holder != null && IsGrouped))
            {
                throw new InvalidOperationException("Combination of ISystemInfoHolder holder " +
                    $"(IsNull: {holder == null}) " +
                    $"and {nameof(IsGrouped)} (value: {IsGrouped} is invalid.");
            }
            CoLogger.Write("Created ReplacementItemViewModel. " +
                $"Key={Key}, Holder={holder?.Name}, " +
                $"Source={Source.SystemId} (on {SourcePlatform}), IsPlanning={IsPlanning}");
        }

        private ISystemInfo _target;
        private readonly Boolean _isPlanning;

        /// <summary>
        /// The holder the item is associated with.
        /// The holder is null if the item is a grouped item (has a system to grup multiple datasources on the same system)
        /// </summary>
        public ISystemInfoHolder Holder { get; }

        /// <summary>
        /// A given key (such as DS_01 or ODS_01).
        /// May be empty, IsGrouped="*" or IsPlanning="*". See ISystemInfoHolder.Name property (implemented by  DsIdDescriptionPair) for more details.
        /// Only for information purposes, not to be used internally.
        /// </summary>
        public String Key { get; }

        /// <summary>
        /// A name of entity the system is associated with, such as ODS_CALENDAR, NODISPLAY, SAP_CV_GLOBALSETTINGS, ...
        /// Only for information purposes, not to be used internally.
        /// </summary>
        public String Name { get; }

        /// <summary>
        /// Indicates whether this VM refers to a planning system.
        /// </summary>
        public Boolean IsPlanning => !IsGrouped && _isPlanning;

        /// <summary>
        /// Indicates whether this VM is used to group multiple VMs by their source system.
        /// </summary>
        public Boolean IsGrouped => GroupKey.Equals(Key);

        /// <summary>
        /// Indicates whether this VM is a data source (can be either a planning data source or "regular" one).
        /// </summary>
        public Boolean IsDataSource => !IsPlanning && !IsGrouped;

        /// <summary>
        /// Indicates whether a target is selected for this VM.
        /// </summary>
        public Boolean HasTarget => Target != null;

        /// <summary>
        /// A value representing the title of the item; to show in the UI.
        /// </summary>
        public String Title
        {
            get
            {
                // Grouped items are titled by the source system id alone.
                if (IsGrouped)
                {
                    return Source.SystemId.ToUpper();
                }
                if (GroupKey.Equals(Key))
                {
                    var name = Name?.ToUpper();
                    return (String.IsNullOrWhiteSpace(name) ? Source.SystemType.ToString() : name).ToUpper(); // Grouped item, a name only refers, keep conistent with DSs
                }
                // Example: Key "DS_01" with Name "Sales" gives "DS 01 - SALES"; with no name, "DS
                // 01".
                return (Key.Replace("_", " ") + (String.IsNullOrEmpty(Name) ? String.Empty : $" - {Name}")).ToUpper();
            }
        }

        /// <summary>
        /// The "source" {@link ISystemInfo} representing the system as it is "found"" in the given artifacts.
        /// </summary>
        public ISystemInfo Source { get; }

        /// <summary>
        /// The platform the <see cref="Source"/> belongs to.
        /// Derived from the type of the <see cref="Source"/>.
        /// </summary>
        public PlatformTypes SourcePlatform { get; }

        /// <summary>
        /// The "target" {@link ISystemInfo}; if set, this instance will be used as a replacement for the existing system (<see cref="Source"/>).
        /// </summary>
        public ISystemInfo Target
        {
            get { return _target; }
            set
            {
                // The holder is not checked here, so setting null clears the target and HasTarget
                // turns false.
                _target = value;
                CoLogger.Write($"Selected target for {Source.SystemId} (Platform {SourcePlatform}): {_target?.SystemId ?? "<none>"}, Platform={SystemReplacementHelper.GetPlatform(_target)}");
                RaisePropertyChanged(nameof(Target));
                RaisePropertyChanged(nameof(HasTarget));
            }
        }

        #region Commands

        /// <summary>
        /// Each read builds a new command instance, so a binding keeps whichever instance it read
        /// first.
        /// </summary>
        public System.Windows.Input.ICommand CopySourceCommand => new RelayCommand<Object>(ExecutedCopyCommand);
        public System.Windows.Input.ICommand CopyTargetCommand => new RelayCommand<Object>(ExecutedCopyCommand, CanExecuteCopyCommand);
        public System.Windows.Input.ICommand PasteSystemCommand => new RelayCommand<Object>(ExecutedPasteCommand, CanExecutePasteCommand);
        public System.Windows.Input.ICommand ShowOwnersCommand => new RelayCommand(ExecutedShowOwners, CanExecuteShowOwners);

        /// <summary>
        /// Owners are only collected on grouped items, so only those can show them.
        /// </summary>
        private Boolean CanExecuteShowOwners() => IsGrouped;

        private void ExecutedShowOwners()
        {
            if (!Owners.Any())
            {
                return;
            }
            var owners = String.Join("\r\n", Owners.Select((o, i) => $"{i + 1}.  {o.Name}"));
            // Only the first 55 characters of the id are used, keeping the localised message text
            // short enough.
            var sysId = new String(Source.SystemId.Take(55).ToArray()); // longer, the localisation key is too long
            MessageBox.Show(LocalisationGlobals.CofTexts.GetLocalizedText("msg.sys.replace.own.arti", $"Owner Artifacts of {sysId}", sysId) + $":\r\n\r\n{owners}",
                            "Analysis", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// The checked source comes from the command parameter, not from this instance. Clipboard
        /// access can throw, so any failure disables paste.
        /// </summary>
        private static Boolean CanExecutePasteCommand(Object obj)
        {
            try
            {
                var vm = obj as ReplacementItemViewModel;
                // Note the parameter's own source and platform are checked here, while execution
                // checks this item's source.
                return vm != null && IsAllowedPasteFromClipboard(vm.Source, SystemReplacementHelper.GetPlatform(vm.Source), out _);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ExecutedPasteCommand(Object obj)
        {
            try
            {
                // The parameter is the item that receives the target; a non-item parameter does
                // nothing.
                if (!(obj is ReplacementItemViewModel vm))
                {
                    return;
                }

                if (!IsAllowedPasteFromClipboard(Source, SourcePlatform, out var target))
                {
                    var systemTypeShortNames = SystemReplacementHelper.GetSystemTypeShortNames();
                    var src = systemTypeShortNames.TryGetValue(Source.SystemType, out var value) ? value : Source.SystemType.ToString();
                    // A rejected paste can also mean an empty clipboard, leaving target null; that
                    // throws here and lands in the catch below, which only logs it.
                    var trg = systemTypeShortNames.TryGetValue(target.SystemType, out var value2) ? value2 : target.SystemType.ToString();

                    MessageBox.Show(ConnectionsControlHelper.Localize("msg.sys.replace.paste.nt.allow", "It is not allowed to set the clipboard system as the target for the given source.") + "\r\n\r\n" +
                                    ConnectionsControlHelper.Localize("lbl.sys.replace.source", "Source") + $": {src} | {Source.SystemId}\r\n" +
                                    ConnectionsControlHelper.Localize("lbl.sys.replace.target", "Target") + $": {trg} | {target.SystemId}",
                                    "Analysis",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                    return;
                }

                vm.Target = target;
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while pasting target system info: {ex}", CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Returns false when the clipboard holds nothing in this format or the data is not an
        /// ISystemInfo. The target is valid only when it is an allowed target and allowed as a
        /// replacement across both system types and both platforms.
        /// </summary>
        private static Boolean IsAllowedPasteFromClipboard(ISystemInfo source, PlatformTypes sourcePlatform, out ISystemInfo target)
        {
            var copiedObj = Clipboard.ContainsData(ClipboardFormat) ? Clipboard.GetData(ClipboardFormat) : null;
            target = copiedObj as ISystemInfo;
            if (target== null)
            {
                return false;
            }

            // Get the platform - of the clipboard content
            return SystemReplacementHelper.IsAllowedTarget(target) &&
                   SystemReplacementHelper.IsAllowedReplacement(source.SystemType, sourcePlatform, target.SystemType, SystemReplacementHelper.GetPlatform(target));
        }

        /// <summary>
        /// Copy is enabled only for system info, so a missing target disables CopyTargetCommand.
        /// </summary>
        private static Boolean CanExecuteCopyCommand(Object obj) => obj is ISystemInfo;

        private static void ExecutedCopyCommand(Object obj)
        {
            if (obj == null)
            {
                return;
            }

            try
            {
                // Clearing first means paste cannot pick up stale data in this format if SetData
                // fails.
                Clipboard.Clear();
                Clipboard.SetData(ClipboardFormat, obj);
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while copying system info: {ex}", CoLogger.Severity.Error);
            }
        }

        #endregion

        /// <summary>
        /// A null system is ignored and duplicates are skipped; only a grouped item accepts
        /// systems.
        /// </summary>
        public void AddGroupedSystem(ISystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return;
            }
            if (!IsGrouped)
            {
                throw new InvalidOperationException("This replacement item is not grouped to add a system info to GroupedSystems");
            }

            if (!GroupedSystems.Contains(systemInfo))
            {
                GroupedSystems.Add(systemInfo);
            }
        }

        public void AddOwner(ISystemInfoHolder owner)
        {
            if (!IsGrouped)
            {
                throw new InvalidOperationException("Cannot add an owner to non-grouped replacement item vm.");
            }

            // Safe only because Owners is always built as a List here; it is exposed read-only so
            // that only AddOwner can change it.
            var owners = (List<ISystemInfoHolder>) Owners;
            if (!owners.Contains(owner))
            {
                owners.Add(owner);
            }
        }

        /// <summary>
        /// Owners keeps its insertion order, which fixes the numbering shown by ShowOwners.
        /// </summary>
        public IReadOnlyList<ISystemInfoHolder> Owners { get; } = new List<ISystemInfoHolder>();

        public ObservableCollection<ISystemInfo> GroupedSystems { get; } = new ObservableCollection<ISystemInfo>();

        /// <summary>
        /// Clones the <see cref="ReplacementItemViewModel"/>.
        /// </summary>
        /// <param name="isGrouped"> A flag indicating whether the clone Key is GroupKey.</param>
        /// <returns>A new clone</returns>
        public ReplacementItemViewModel Clone(Boolean isGrouped = false)
        {
            var key = isGrouped ? GroupKey : Key;
            return new ReplacementItemViewModel(isGrouped ? null : Holder, key, Source, Name, isPlanning: !isGrouped && IsPlanning);
        }

        internal void RaisePropertyChangedEvent(String propertyName)
        {
            // Blank names are ignored rather than raised.
            if (String.IsNullOrWhiteSpace(propertyName))
            {
                return;
            }
            RaisePropertyChanged(propertyName);
        }
    }
}
