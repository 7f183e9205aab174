/*
 * Base class for the lists of candidate systems in the replacement view. It holds a display name,
 * a loading function and one observable collection of SystemInfoViewModel. Reading SystemEntries
 * starts a load only once the provider is logged on. The load is queued on the dispatcher at
 * ContextIdle priority, shows a busy overlay over Owner, and fills the collection sorted by
 * description and display name. Subclasses implement Logon and may override IsLoggedOn; Reset
 * marks the list to be reloaded on its next read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using BiControls.SystemReplacement.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using GalaSoft.MvvmLight;

namespace BiControls.SystemReplacement.ViewModel
{
 
    public abstract class ReplacementSystemInfoProviderBase : ViewModelBase, IReplacementSystemInfoProvider
    {
        /// <summary>
        /// Always the same instance, so bindings keep it across reloads, which only replace its
        /// contents.
        /// </summary>
        private readonly ObservableCollectionWithRanges<SystemInfoViewModel> _systems = new ObservableCollectionWithRanges<SystemInfoViewModel>();
        private string _name;
        private bool _isLoggedOn;
        private bool _isInitialized;

        /// <summary>
        /// Must be set before entries are requested; the name-only constructor leaves it for the
        /// subclass to assign.
        /// </summary>
        protected Func<IEnumerable<ISystemInfo>> ProviderFunc;
        private DependencyObject _owner;

        protected ReplacementSystemInfoProviderBase(Func<IEnumerable<ISystemInfo>> providerFunc, string name, bool isRemote = false)
            : this(name, isRemote)
        {
            ProviderFunc = providerFunc ?? throw new ArgumentNullException(nameof(providerFunc));
        }

        protected ReplacementSystemInfoProviderBase(string name, bool isRemote = false)
        {
            IsRemote = isRemote;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public abstract void Logon();

        public DependencyObject Owner
        {
            get => _owner;
            set => Set(ref _owner, value);
        }

        public string Name
        {
            get => _name;
            protected set => Set(ref _name, value);
        }

        public ObservableCollection<SystemInfoViewModel> SystemEntries
        {
            get
            {
                // Before logon the collection is returned as it is, without starting a load.
                if(!IsLoggedOn)
                    return _systems;
                // An empty collection starts a new load on every read, including while an earlier
                // load is still queued.
                if (!_isInitialized || _systems.Count < 1)
                    InitializeSystemInfos();
                // It is filled later by the queued dispatcher operation, not when this getter
                // returns.
                return _systems;
            }
        }

        

        public bool HasSystemEntries => _systems.Count > 0;

        public bool IsRemote { get; }

        public virtual bool IsLoggedOn
        {
            // Non-remote providers always count as logged on; remote ones depend on the flag set
            // by their Logon.
            get => !IsRemote || _isLoggedOn;
            protected set => Set(ref _isLoggedOn, value);
        }


        /// <summary>
        /// Does not clear the current entries; the change notification makes bindings read
        /// SystemEntries again, which reloads if the provider is logged on.
        /// </summary>
        public void Reset()
        {
            _isInitialized = false;
            RaisePropertyChanged(nameof(SystemEntries));
            RaisePropertyChanged(nameof(HasSystemEntries));
        }

        /// <summary>
        /// The lock covers only marking and queuing; the load itself runs later on the dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void InitializeSystemInfos()
        {
            // Set before the operation is queued, so reads of a non-empty list do not queue
            // another load.
            _isInitialized = true;
            // Uses the dispatcher of the calling thread, which for bindings is the UI thread.
            Dispatcher.CurrentDispatcher.InvokeAsync(
                () =>
                {
                    using (BusyOverlay.Show(Owner))
                    {
                        // better safe than sorry
                        lock (_systems)
                        {
                            _systems.Clear();
                            try
                            {
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                // Sorted by SystemDescription, and equal descriptions by
                                // DisplayName.
                                var systems = ProviderFunc.Invoke().OrderBy(s => s.SystemDescription).ThenBy(s => s.DisplayName);
                                _systems.AddRange(systems.Select(SystemInfoViewModel.Create), false);
                                CoLogger.Write($"Added {_systems.Count} systems from provider {Name}.", CoLogger.Severity.Information);
                            }
                            catch (Exception e)
                            {
                                CoLogger.Write($"Exception while getting systems on provider {Name}: {e}", CoLogger.Severity.Error);
                            }
                            finally
                            {
                                // Runs even when the provider fails, so HasSystemEntries and the
                                // cursor are always updated.
                                RaisePropertyChanged(nameof(HasSystemEntries));
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            }
                        }
                    }
                }, DispatcherPriority.ContextIdle);
        }
    }
}
