/*
 * Hosts the system replacement page. It binds the given view model, builds the landscape and
 * edit-system pages over that same view model, keeps the list's grid columns equally wide, and
 * toggles the expansion of system entries on left clicks. The Loaded handler runs once to reset
 * grouping and filters.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using BiControls.SystemReplacement.ViewModel;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using SystemOwnerTypes = BiControls.SystemReplacement.ViewModel.SystemOwnerTypes;

namespace BiControls.SystemReplacement.View
{
    /// <summary>
    /// Interaction logic for ReplacementsView.xaml
    /// </summary>
    public partial class ReplacementView
    {
        #region Constructors

        internal ReplacementView(SystemReplacementViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            SystemListView.SizeChanged += (s, e) => FillColumns(s as ListView);

            Loaded += OnPageLoaded;

            var landscapeVm = new LandscapeViewModel(viewModel);
            LandscapeView = new LandscapeView(landscapeVm);

            var editSystemVm = new EditSystemViewModel(viewModel);
            // The edit view model keeps a reference, through Owner, to the view that displays it.
            EditSystemView = editSystemVm.Owner = new EditSystemView(editSystemVm);
        }

        #endregion

        #region Public Properties

        public Page LandscapeView { get; }

        public Page EditSystemView { get; }

        #endregion

        #region Methods

        private void OnPageLoaded(object s, RoutedEventArgs e)
        {
            // Unsubscribing first means the filter reset happens on the first load only, not on
            // each later reload.
            Loaded -= OnPageLoaded;

            var viewModel = (SystemReplacementViewModel)DataContext;

            viewModel.GroupedView = true;
            viewModel.SystemTypeFilter = SystemType.Unknown;
            viewModel.OwnerTypeFilter = SystemOwnerTypes.All;
        }

        private static void FillColumns(ListView listView)
        {
            // Reserves the system scroll bar width plus 7 units of padding.
            var scrollBarWidth = SystemParameters.VerticalScrollBarWidth + 7;

            if (!(listView?.View is GridView detailsView))
                return;

            // Each column gets an equal share; for example, a width of 500, a scroll bar of 17 (so
            // 24 reserved) and 4 columns give 119 each.
            var avgColWidth = (listView.ActualWidth - scrollBarWidth) / detailsView.Columns.Count;
            var cols = detailsView.Columns.ToList();
            cols.ForEach(c => c.Width = avgColWidth);
        }

        private void SysInfoControl_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks on a ToggleButton inside the entry are left to that button, so they do not
            // also toggle expansion.
            if (!(sender is SystemInfoControl typedSender) || e.ChangedButton != MouseButton.Left ||
                (e.OriginalSource is DependencyObject dependSource &&
                 HasParent(dependSource, typeof(ToggleButton), typeof(SystemInfoControl))))
                return;

            if (!typedSender.CanShowDetails)
                return;

            // SetCurrentValue changes the value without replacing any binding on
            // IsExpandedProperty.
            typedSender.SetCurrentValue(SystemInfoControl.IsExpandedProperty, !typedSender.IsExpanded);
        }

        private static bool HasParent(DependencyObject control, Type parentType, Type rootType)
        {
            if (control == null)
                return false;

            // Walks at most 99 ancestors; reaching rootType first means the click came from
            // outside any ToggleButton of that entry.
            var resLimit = 100;
            while (--resLimit > 0)
            {
                var parent = VisualTreeHelper.GetParent(control);
                if (parent == null)
                    return false;
                var curType = parent.GetType();
                if (curType == parentType)
                    return true;
                if (curType == rootType)
                    return false;
                control = parent;
            }

            return false;
        }

        #endregion
    }
}
