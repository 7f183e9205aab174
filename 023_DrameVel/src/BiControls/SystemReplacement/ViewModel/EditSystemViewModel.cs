/*
 * Backs the page that edits properties of the system currently being edited in the parent
 * SystemReplacementViewModel. It listens weakly for that parent's EditingSystemInfo changes and
 * rebuilds the property list on the dispatcher. OK applies every edited value. On success it makes
 * the edited system the selected item's target and navigates back; on failure it stays open with a
 * warning. Cancel and OK both clear the parent's EditingSystemInfo, and Dispose must be called to
 * detach the listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BiControls.SystemReplacement.Rules;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.SystemReplacement.ViewModel
{
    public class EditSystemViewModel : ReplacementSubPageViewModel, IDisposable
    {
        /// <summary>
        /// Pairs each display property with its editable value wrapper; it is filled only by the
        /// dispatcher callback in SysRepVmOnPropertyChanged and emptied again on Dispose.
        /// </summary>
        public DrameVel.Cof.FrameworkExt.UI.Utilities.ObservableCollectionWithRanges<KeyValuePair<DisplayProperty, PropertyValueInfo>> DisplayProperties { get; } = new ObservableCollectionWithRanges<KeyValuePair<DisplayProperty, PropertyValueInfo>>();

        public Page Owner { get; internal set; }

        /// <summary>
        /// The weak subscription means the parent does not keep this page alive; Dispose removes
        /// the same handler.
        /// </summary>
        internal EditSystemViewModel(SystemReplacementViewModel sysRepVm) : base(sysRepVm) =>
            WeakEventManager<SystemReplacementViewModel, PropertyChangedEventArgs>.AddHandler(sysRepVm, nameof(INotifyPropertyChanged.PropertyChanged), SysRepVmOnPropertyChanged);

        public void Dispose()
        {
            WeakEventManager<SystemReplacementViewModel, PropertyChangedEventArgs>.RemoveHandler(ReplacementViewModel, nameof(INotifyPropertyChanged.PropertyChanged), SysRepVmOnPropertyChanged);
            DisplayProperties.Clear();
        }

        protected override void ExecutedCancel()
        {
            // Drops the system being edited before navigating back, so ExecutedOk returns at once
            // while it is null.
            ReplacementViewModel.EditingSystemInfo = null;
            base.ExecutedCancel();
        }

        /// <summary>
        /// A new command instance is built on each read of the property.
        /// </summary>
        public ICommand ResetCommand => new RelayCommand(ExecutedReset, CanExecuteReset);

        public ICommand OkCommand => new RelayCommand(ExecutedOk, CanExecuteOk);

        /// <summary>
        /// OK is enabled only when at least one valid property has unsaved changes; an empty list
        /// disables it.
        /// </summary>
        private bool CanExecuteOk() => DisplayProperties.Where(kvp => kvp.Value.IsValid).Any(kvp => kvp.Value.HasChanges);

        private void ExecutedOk()
        {
            if (ReplacementViewModel.EditingSystemInfo == null)
                return;
            using (BusyOverlay.Show(Owner))
            {
                // All stops at the first Apply that returns false, so properties after a failing
                // one are not applied in this pass.
                if (!DisplayProperties.All(kvp => kvp.Value.Apply()))
                {
                    // On failure the page stays open: a warning storyboard from Owner's resources
                    // plays if one is found, and the attempt is logged at verbose level.
                    if (Owner?.FindResource("WarnAnimationSb") is System.Windows.Media.Animation.Storyboard sb)
                        sb.Begin();
                    CoLogger.Write("Failed to apply some / all edited property values.", CoLogger.Severity.Verbose);
                    return;
                }
                // The edited system becomes the replacement target and the change is raised
                // explicitly before going back; the busy overlay is disposed when the using block
                // exits.
                ReplacementViewModel.SelectedReplacementItem.Target = ReplacementViewModel.EditingSystemInfo;
                ReplacementViewModel.EditingSystemInfo = null;
                ReplacementViewModel.SelectedReplacementItem.RaisePropertyChangedEvent(nameof(ReplacementItemViewModel.Target));
                ReplacementViewModel.NavService.GoBack();
            }
        }

        private bool CanExecuteReset() => DisplayProperties.Any(kvp => kvp.Value.HasChanges);
        public void ExecutedReset()
        {
            foreach (var kvp in DisplayProperties)
                kvp.Value.Undo();
        }
        
        /// <summary>
        /// Reacts only to a new non-null EditingSystemInfo. Rebuilding is queued on the current
        /// dispatcher at ContextIdle priority, so the callback reads the editing system again in
        /// case it was cleared meanwhile.
        /// </summary>
        private void SysRepVmOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(SystemReplacementViewModel.EditingSystemInfo) || ReplacementViewModel.EditingSystemInfo == null)
                return;
            System.Windows.Threading.Dispatcher.CurrentDispatcher.InvokeAsync(() =>
            {
                lock (DisplayProperties)
                {
                    DisplayProperties.Clear();
                    if (!(ReplacementViewModel.EditingSystemInfo is { } newSysInfo))
                        return;
                    // Primary properties come first, then the rest by name; only pairs whose value
                    // wrapper reports IsValid are added.
                    var propertyValues = SystemReplacementRules.Instance.GetDisplayProperties(newSysInfo.SystemType).OrderByDescending(p => p.IsPrimary).ThenBy(p => p.Name).Select(p => CreatePropertyValueInfoKvp(p, newSysInfo));
                    DisplayProperties.AddRange(propertyValues.Where(kvp => kvp.Value.IsValid), false);
                }
            }, System.Windows.Threading.DispatcherPriority.ContextIdle);
        }

        private static KeyValuePair<DisplayProperty, PropertyValueInfo> CreatePropertyValueInfoKvp(DisplayProperty property, ISystemInfo systemInfo)
        {
            var ret = new PropertyValueInfo(property, systemInfo);
            return new KeyValuePair<DisplayProperty, PropertyValueInfo>(property, ret);
        }
    }
}
