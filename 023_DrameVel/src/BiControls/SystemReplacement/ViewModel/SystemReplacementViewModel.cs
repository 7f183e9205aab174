/*
 * Builds replacement items from the active application's data providers, planning objects and
 * planning design-time system, and feeds two dialog lists: one entry per owning object, and one
 * entry per distinct system id. The constructor builds the grouped, by-type and by-owner lookups
 * once, and the lists and filter choices are derived from them. Filter setters queue a refill of
 * the matching list from these lookups. Targets that the user sets on items are read back later
 * through the TryGetReplacement overloads, either per holder or per grouped system id. Each result
 * must also pass the allowed-replacement rule.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Mime;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using BiControls.OpenDialogs.Helpers;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using BiControls.SystemReplacement.Rules;

namespace BiControls.SystemReplacement.ViewModel
{
	/// <summary>
	/// Defines the view model for the system replacement dialog.
	/// </summary>
	public class SystemReplacementViewModel : ViewModelBase, IDisposable
	{
	    /// <summary>
	    /// Uses the session's active application; the private constructor throws if there is none.
	    /// </summary>
	    internal SystemReplacementViewModel()
            : this(CrSession.Instance.ActiveApplication)
	    {}

		#region constants 

		/// <summary>
		/// Key shared by every planning-object item that GetAllSystems creates.
		/// </summary>
		private const string PlanningObjKey = "PLAN";

		#endregion

		#region fields

        /// <summary>
        /// Replacement items sorted into the section display
        /// </summary>
        public ObservableCollectionWithRanges<ReplacementItemViewModel> ReplacementsByOwner { get; } = new ObservableCollectionWithRanges<ReplacementItemViewModel>();

        /// <summary>
        /// Replacement items sorted into the grouped or system type display
        /// </summary>
        public ObservableCollectionWithRanges<ReplacementItemViewModel> ReplacementsBySysId { get; } = new ObservableCollectionWithRanges<ReplacementItemViewModel>();

		/// <summary>
		/// One holder-less clone per distinct trimmed, case-insensitive system id, in first-seen
		/// order; the Unknown type filter shows this whole list.
		/// </summary>
		private readonly IReadOnlyList<ReplacementItemViewModel> _groupedReplacements;

        /// <summary>
        /// The same grouped clones split by the source SystemType of the first item seen for each
        /// id; its keys decide which types AvailableSystemTypes offers.
        /// </summary>
        private readonly IReadOnlyDictionary<SystemType, IReadOnlyList<ReplacementItemViewModel>> _typedReplacements;

        /// <summary>
        /// The original per-holder items by owner type; All collects the DataSource and Planning
        /// items.
        /// </summary>
        private readonly IReadOnlyDictionary<SystemOwnerTypes, IReadOnlyList<ReplacementItemViewModel>> _ownedReplacements;

        private bool _dataSourceView;

        private bool _groupedView;

        private SystemType _systemTypeFilter;

        /// <summary>
        /// System type that ReplacementsBySysId was last filled for; the queued refill compares
        /// against it to skip redundant work.
        /// </summary>
        private SystemType _lastSysType;

        private SystemOwnerTypes _ownerTypeFilter;

        /// <summary>
        /// Owner type that ReplacementsByOwner was last filled for, used the same way by
        /// FilterByOwnerType.
        /// </summary>
        private SystemOwnerTypes _lastOwnerType;
	    
		private NavigationService _navService;

		private ReplacementItemViewModel _selectedReplacementItem;
		
		private ISystemInfo _editingSystemInfo;

		#endregion

		#region ctor

		private SystemReplacementViewModel(CrModelApplication activeApp)
		{
		    if (activeApp == null)
		        throw new ArgumentNullException(nameof(activeApp));

		    // The sequence is lazy and is enumerated once, inside InitReplacementVms.
		    var systems = GetAllSystems(activeApp);

            // Besides the lookups, this fills ReplacementsByOwner with every item and
            // ReplacementsBySysId with every grouped clone, so both lists start unfiltered.
            InitReplacementVms(systems, out var grouped, out var typed, out var owned);
            _groupedReplacements = grouped;
            _typedReplacements = typed;
            _ownedReplacements = owned;
		    var typeNames = SystemReplacementHelper.GetSystemTypeNames();

            var availableTypes = _typedReplacements.Keys;
		    // Unknown stays whenever the helper lists it, serving as the show-all choice; other
		    // types appear only if a grouped item has them. Example: helper names Unknown, A, B
		    // but only A items exist gives Unknown and A.
		    AvailableSystemTypes = typeNames.Where(kvp => kvp.Key == SystemType.Unknown || availableTypes.Contains(kvp.Key))
		        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            CoLogger.Write($"SYS_REP: AvailableSystemTypes: {string.Join(", ", AvailableSystemTypes.Keys)}");

		    var ownerTypeNames = SystemReplacementHelper.GetSystemOwnerTypeNames();
		    // All is always kept; each other owner type needs a non-empty list in the lookup.
		    AvailableOwnerTypes = ownerTypeNames.Where(kvp => kvp.Key == SystemOwnerTypes.All || _ownedReplacements[kvp.Key].Count > 0)
		        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
		    CoLogger.Write($"SYS_REP: AvailableOwnerTypes: {string.Join(", ", AvailableOwnerTypes.Keys)}");

		    TitleText = $"{ConnectionsControlHelper.Localize("tit.sys.replace.diag", "System Replacement")} – {activeApp.Document.Name}";
		}

        #endregion

		#region public properties

	    /// <summary>
	    /// The owner window for dialog positioning
	    /// </summary>
	    public BaseDialog OwnerWindow { get; set; }

        /// <summary>
        /// The service for navigation in the dialog
        /// </summary>
        public NavigationService NavService
	    {
	        get => _navService;
	        // A null service is rejected here; the commands still guard with ?. because the
	        // property may never be set.
	        set => _navService = value ?? throw new ArgumentNullException(nameof(value));
	    }

	    /// <summary>
	    /// The title of the dialog
	    /// </summary>
	    public string TitleText { get; }

        public bool DataSourceView
		{
		    get => _dataSourceView;
		    set
			{
				// Unchanged values return early so no notification or filter restore happens.
				if (_dataSourceView == value)
					return;
                
                Set(ref _dataSourceView, value, false);

				if (!value)
					return;

				// Puts the filter back to the owner type the list was last filled with; a refill
				// still queued for another value then finds them equal and does nothing.
				OwnerTypeFilter = _lastOwnerType;
			}
		}

        public bool GroupedView
        {
            get => _groupedView;
            set
            {
                if (_groupedView == value)
                    return;

                Set(ref _groupedView, value, false);

                //force re-Init of SystemTypeFilter-Visibility
                RaisePropertyChanged(nameof(ShowSystemTypeFilter));

                if (!value)
                    return;

                // Same restore as in DataSourceView, for the system type filter.
                SystemTypeFilter = _lastSysType;
            }
        }

        public SystemType SystemTypeFilter
        {
            get => _systemTypeFilter;
            set
            {
                if (_systemTypeFilter == value)
                    return;
                Set(ref _systemTypeFilter, value, false);

                // The refill itself is deferred; see FilterAndGroupSystems.
                FilterAndGroupSystems();
            }
        }

        public SystemOwnerTypes OwnerTypeFilter
        {
            get => _ownerTypeFilter;
            set
            {
                if (_ownerTypeFilter == value)
                    return;
                Set(ref _ownerTypeFilter, value, false);

                FilterByOwnerType();
            }
        }
        
        /// <summary>
        /// Returns if the SystemType filter should be visible.
        /// </summary>
        public bool ShowSystemTypeFilter => GroupedView && AvailableSystemTypes.Count > 2;

	    public IReadOnlyDictionary<SystemType, string> AvailableSystemTypes { get; }

        public IReadOnlyDictionary<SystemOwnerTypes, string> AvailableOwnerTypes { get; }

	    public ReplacementItemViewModel SelectedReplacementItem
	    {
	        get => _selectedReplacementItem;
	        set => Set(ref _selectedReplacementItem, value, false);
	    }

		public ISystemInfo EditingSystemInfo
		{
			get => _editingSystemInfo;
		    set => Set(ref _editingSystemInfo, value, false);
		}

        #endregion

        #region public commands

        /// <summary>
        /// Every read of a command property builds a new command object.
        /// </summary>
        public ICommand ResetCommand => new RelayCommand(ExecutedReset, CanExecuteReset);

		public ICommand OkCommand => new RelayCommand<object>(ExecutedOk, CanExecuteOk);

        public ICommand SelectFromLandscapeCommand => new RelayCommand<object>(o => NavService?.Navigate(o));

		public ICommand EditSystemCommand => new RelayCommand<object>(ExecutedEdit, CanExecuteEdit);

        /// <summary>
        /// Enabled only when the selected item currently has a target.
        /// </summary>
        public ICommand RemoveReplacementCommand => new RelayCommand(ExecutedRemoveReplacement, () => SelectedReplacementItem?.HasTarget == true);

        #endregion

        #region public methods

        public bool TryGetReplacement(ISystemInfoHolder holder, out ISystemInfo replacement)
	    {
	        if (holder == null)
	            throw new ArgumentNullException(nameof(holder));

	        // Searches the per-holder items of all owner lists, so only items with a holder can
	        // match; FirstOrDefault returns the first hit even though All repeats items.
	        var targetViewModel = _ownedReplacements.Values.SelectMany(l => l).FirstOrDefault(r => r.Holder == holder);
	        replacement = targetViewModel?.Target;
	        if (replacement == null)
	            return false;

		    // A target that the rule rejects is reported as no replacement, with replacement set
		    // to null.
		    if (!SystemReplacementHelper.IsAllowedReplacement(holder.SystemInfo, replacement))
			    replacement = null;

            return replacement != null;
	    }

        public bool TryGetReplacement(ISystemInfo sysInfo, out ISystemInfo replacement)
        {
            if (sysInfo == null)
                throw new ArgumentNullException(nameof(sysInfo));

            // Only grouped clones have no holder, so this matches the grouped view's entries by
            // system id, ignoring case.
            var targetViewModel = _groupedReplacements
                .FirstOrDefault(r => r.Holder == null && string.Equals(r.Source.SystemId, sysInfo.SystemId, StringComparison.OrdinalIgnoreCase));
            replacement = targetViewModel?.Target;
            if (replacement == null)
                return false;

		    if (!SystemReplacementHelper.IsAllowedReplacement(sysInfo, replacement))
			    replacement = null;

		    return replacement != null;
        }

        public void Dispose()
        {
			// Clears a cache held by SystemInfoViewModel, then the visible lists and the concrete
			// grouped and typed collections.
			SystemInfoViewModel.ClearCache();
            ReplacementsByOwner.Clear();
            ReplacementsBySysId.Clear();
            (_groupedReplacements as List<ReplacementItemViewModel>)?.Clear();
            (_typedReplacements as Dictionary<SystemType, IReadOnlyList<ReplacementItemViewModel>>)?.Clear();
        }

        #endregion

        #region private methods

        private void ExecutedRemoveReplacement()
        {
            if (SelectedReplacementItem == null)
                return;

            // Clears only this item's target; grouped and per-holder items are separate objects
            // and keep theirs.
            SelectedReplacementItem.Target = null;
        }

		/// <summary>
		/// Editing is allowed or denied globally by the rules instance, not per item.
		/// </summary>
		private static bool CanExecuteEdit(object o)
			=> SystemReplacementRules.Instance.AllowEditing;

        private void ExecutedEdit(object o)
		{
			if (SelectedReplacementItem == null)
				return;
			// The edit works on a clone of the target if set, otherwise of the source, so the
			// originals stay untouched until saved; the as cast yields null when the clone isn't
			// an ISystemInfo, handled below.
			EditingSystemInfo = ((ICloneable)SelectedReplacementItem.Target ?? (ICloneable)SelectedReplacementItem.Source)
				.Clone() as ISystemInfo;
			if (EditingSystemInfo == null)
			{
				CoLogger.Write("Cannot generate a clone of target or source for editing.", CoLogger.Severity.Error);
				return;
			}
			// The parameter is the navigation target, shown only after a clone exists.
			NavService?.Navigate(o);
		}
        
        private bool CanExecuteOk(object p)
        {
            // OK uses the same condition as reset: at least one visible item has a target.
            return CanExecuteReset();
        }
        
        private static void ExecutedOk(object p)
        {
			// Close the dialog - the result has been updated during a call to e.g. TryGetReplacement
			if (!(p is DependencyObject dependencyObject))
				return;

	        // The parameter must be an element inside the dialog so its hosting window can be
	        // found; otherwise nothing happens.
	        var window = Window.GetWindow(dependencyObject);
	        if (window == null)
		        return;
	        // DialogResult is set before Close so the caller sees an accepted dialog.
	        window.DialogResult = true;
		    window.Close();
        }

        /// <summary>
        /// Only the currently filtered lists are checked, so targets on items hidden by a filter
        /// don't enable the commands.
        /// </summary>
        private bool CanExecuteReset()
        {
            // return true if at least one item has a replacement target and can be reset.
            return ReplacementsByOwner.Any(r => r.HasTarget) || ReplacementsBySysId.Any(r => r.HasTarget);
        }

        private void ExecutedReset()
        {
            foreach (var replacement in ReplacementsByOwner)
                replacement.Target = null;

            foreach (var replacement in ReplacementsBySysId)
                replacement.Target = null;

            // The lookups are cleared too, because items filtered out of the visible lists would
            // otherwise keep their targets.
            foreach (var replacement in _groupedReplacements)
                replacement.Target = null;

            foreach (var type in _ownedReplacements.Values)
                foreach (var replacement in type)
                    replacement.Target = null;

            foreach (var type in _typedReplacements.Values)
                foreach (var replacement in type)
                    replacement.Target = null;
        }

        /// <summary>
        /// Example: providers whose sources have ids "ABC " and "abc" share one grouped clone that
        /// records both holders and both sources, while each still gets its own per-holder item.
        /// </summary>
        private void InitReplacementVms(IEnumerable<ReplacementItemViewModel> systems,
            out List<ReplacementItemViewModel> groupedVms,
            out Dictionary<SystemType, IReadOnlyList<ReplacementItemViewModel>> typedReplacements,
            out Dictionary<SystemOwnerTypes, IReadOnlyList<ReplacementItemViewModel>> ownedReplacements)
        {
            var grouping = new Dictionary<string, ReplacementItemViewModel>(StringComparer.OrdinalIgnoreCase);
            groupedVms = new List<ReplacementItemViewModel>();
            typedReplacements = new Dictionary<SystemType, IReadOnlyList<ReplacementItemViewModel>>();
            ownedReplacements = new Dictionary<SystemOwnerTypes, IReadOnlyList<ReplacementItemViewModel>>
            {
                [SystemOwnerTypes.All] = new List<ReplacementItemViewModel>(),
                [SystemOwnerTypes.DataSource] = new List<ReplacementItemViewModel>(),
                [SystemOwnerTypes.Planning] = new List<ReplacementItemViewModel>(),
            };
            foreach (var replacement in systems)
            {
                ReplacementsByOwner.Add(replacement);

                // keep owner types
                var ownerType = replacement.IsDataSource ? SystemOwnerTypes.DataSource :
                    replacement.IsPlanning ? SystemOwnerTypes.Planning : SystemOwnerTypes.Unknown;
                ((List<ReplacementItemViewModel>)ownedReplacements[ownerType]).Add(replacement);
                // All aggregates every item that has a specific owner type.
                if (ownerType != SystemOwnerTypes.Unknown) // add to all
                    ((List<ReplacementItemViewModel>)ownedReplacements[SystemOwnerTypes.All]).Add(replacement);

                // grouping
                if (grouping.TryGetValue(replacement.Source.SystemId.Trim(), out ReplacementItemViewModel group))
                {
                    group.AddOwner(replacement.Holder);
                    group.AddGroupedSystem(replacement.Source);
                }
                else
                {
                    // The clone drops holder and target, which AddGroupedReplacementItem requires.
                    var groupReplacement = replacement.Clone(true); // clone without Holder/ Target for display in Grouped view
                    groupReplacement.AddOwner(replacement.Holder);
                    groupReplacement.AddGroupedSystem(replacement.Source);
                    // Trimmed ids are the group keys, so trailing spaces don't create separate
                    // groups.
                    grouping.Add(replacement.Source.SystemId.Trim(), groupReplacement);

                    AddGroupedReplacementItem(groupReplacement);

                    // Add to all grouped
                    groupedVms.Add(groupReplacement);

                    // Add to type
                    if (!typedReplacements.TryGetValue(replacement.Source.SystemType, out var typedList))
                    {
                        typedList = new List<ReplacementItemViewModel>();
                        // A type list is created on first use, so only types that occur become
                        // keys.
                        typedReplacements[replacement.Source.SystemType] = typedList;
                    }
                    (typedList as List<ReplacementItemViewModel>)?.Add(groupReplacement);
                }
            }
        }

        /// <summary>
        /// Add without Owner, Holder and Target to avoid mixing up the replacements from owner and grouped view.
        /// This item will be used to replacement the Target for all.
        /// </summary>
        private void AddGroupedReplacementItem(ReplacementItemViewModel item)
        {
            // A holder on a grouped item would mix it with the per-owner replacements, so it is
            // refused.
            if (item.Holder != null)
                throw new InvalidOperationException("Replacement item with not-null holder cannot be added to grouped replacements");
            ReplacementsBySysId.Add(item);
        }

        private void FilterAndGroupSystems()
	    {
		    // Runs later at ContextIdle on the current thread's dispatcher; the filter is read
		    // when the action runs, so fast successive changes end in one refill for the latest
		    // value.
		    Dispatcher.CurrentDispatcher.InvokeAsync(() =>
		    {
			    if (_lastSysType == _systemTypeFilter)
				    return;
			    lock (ReplacementsBySysId)
			    {
				    _lastSysType = _systemTypeFilter;
				    ReplacementsBySysId.Clear();
				    // Unknown means no type filter; any other value must be a key of the typed
				    // lookup, which AvailableSystemTypes ensures for offered choices.
				    var systems = SystemTypeFilter == SystemType.Unknown
					    ? _groupedReplacements
					    : _typedReplacements[SystemTypeFilter];
				    ReplacementsBySysId.AddRange(systems, false);
			    }
		    }, DispatcherPriority.ContextIdle);
	    }

	    private void FilterByOwnerType()
	    {
		    Dispatcher.CurrentDispatcher.InvokeAsync(() =>
		    {
			    if (_lastOwnerType == _ownerTypeFilter)
				    return;
			    lock (ReplacementsByOwner)
			    {
				    _lastOwnerType = _ownerTypeFilter;
				    ReplacementsByOwner.Clear();
				    // The offered owner types all exist as keys here, since AvailableOwnerTypes is
				    // built from this lookup.
				    var systems = _ownedReplacements[OwnerTypeFilter];
				    ReplacementsByOwner.AddRange(systems, false);
			    }
		    }, DispatcherPriority.ContextIdle);
	    }

        private static IEnumerable<ReplacementItemViewModel> GetAllSystems(CrModelApplication app)
        {
            // Each data provider with system info yields a non-planning item keyed by the
            // provider's key.
            var systems = app.DataProviderManager.Where(dp => dp?.DataSourceInfo?.SystemInfo != null)
                    .Select(d => new ReplacementItemViewModel(d.DataSourceInfo, d.Key.StringValue, d.DataSourceInfo.SystemInfo, d.DataSourceInfo.Name, false));
            if (app.PlanningObjectManager != null)
            {
                // Planning objects with system info all share the PLAN key and are marked as
                // planning.
                systems = systems.Union(app.PlanningObjectManager.Where(po => po?.ObjectInfo?.SystemInfo != null)
                        .Select(po => new ReplacementItemViewModel(po.ObjectInfo, PlanningObjKey,
                            po.ObjectInfo.SystemInfo, po.ObjectInfo.Name, true)));
            }
            if (app.PlanningSystemDesignTime?.SystemInfo != null)
            {
                // The design-time planning system gets uppercase localized labels as key and name.
                var planningKey = ConnectionsControlHelper.Localize("lbl.sys.replace.planning", "Planning").ToUpper();
                var designTimeName = ConnectionsControlHelper.Localize("lbl.sys.replace.plan.design", "Design Time").ToUpper();
                systems = systems.Union(new[]{ new ReplacementItemViewModel(app.PlanningSystemDesignTime, planningKey,
                    app.PlanningSystemDesignTime.SystemInfo, designTimeName, true) });
            }
            // Sources that fail the helper's source rule are dropped before any lookup is built.
            return systems.Where(r => SystemReplacementHelper.IsAllowedSource(r.Source));
        }

        #endregion
    }
}
