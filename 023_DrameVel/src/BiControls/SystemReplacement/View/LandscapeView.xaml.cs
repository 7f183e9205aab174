/*
 * Shows the systems of a LandscapeViewModel in a data grid whose columns are built in code from
 * the replacement rules, and exposes a details width derived from those columns. The constructor
 * builds the columns first, then hooks the grid's size changes and the view model's property
 * changes through weak event managers, so neither source holds this view alive. Each grid resize
 * recomputes DetailsGridWidth, which raises PropertyChanged for bindings. A change of the selected
 * provider queues a re-measure of the column widths on the dispatcher. Unloading the view resets
 * the view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using BiControls.OpenDialogs.Helpers;
using BiControls.SystemReplacement.Converters;
using BiControls.SystemReplacement.Rules;
using BiControls.SystemReplacement.ViewModel;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace BiControls.SystemReplacement.View
{
    /// <summary>
    /// Interaction logic for LandscapeView.xaml
    /// </summary>
    public partial class LandscapeView : INotifyPropertyChanged
    {

        #region Constructors

        internal LandscapeView(LandscapeViewModel landscapeViewModel)
        {
            InitializeComponent();
            DataContext = landscapeViewModel ?? throw new ArgumentNullException(nameof(landscapeViewModel));

            // Columns must exist before the size handler is hooked, since that handler sums their
            // widths.
            PopulateSystemsDataGridColumns();
            WeakEventManager<DataGrid, SizeChangedEventArgs>.AddHandler(SystemsDataGrid, "SizeChanged", SystemsDataGridOnSizeChanged);

            Unloaded += (s, e) => landscapeViewModel.Reset();

            // ReSharper disable once HeapView.ClosureAllocation
            WeakEventManager<LandscapeViewModel, PropertyChangedEventArgs>.AddHandler(landscapeViewModel, "PropertyChanged", LandscapeViewModel_OnPropertyChanged);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Starts at 600, the same floor that SystemsDataGridOnSizeChanged applies.
        /// </summary>
        private double _detailsGridWidth = 600;
        public double DetailsGridWidth
        {
            get => _detailsGridWidth;
            set
            {
                // Changes under one unit are dropped without notification: 600 to 600.4 keeps 600
                // and raises nothing, which cuts rebinding during small resizes.
                if (Math.Abs(_detailsGridWidth - value) < 1)
                    return;
                _detailsGridWidth = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        private void PopulateSystemsDataGridColumns()
        {
            SystemsDataGrid.Columns.Clear();

            // Only the first two display properties for SystemType.Unknown become columns.
            var displayProps = SystemReplacementRules.Instance
                .GetDisplayProperties(SystemType.Unknown).Take(2).ToList();

            if (SystemReplacementRules.Instance.ShowSystemType)
            {
                var typeCol = CreateColumn("SystemType",
                    ConnectionsControlHelper.Localize("lbl.sys.replace.col.header.typ", "Type"),
                    SystemTypeNameConverter.Instance, 60, false);

                SystemsDataGrid.Columns.Add(typeCol);
            }

            // With no display properties the grid falls back to generated columns, and the type
            // column, if it was added above, stays in the collection.
            if (displayProps.Count < 1)
            {
                SystemsDataGrid.AutoGenerateColumns = true;
                return;
            }
            for (var i = 0; i < displayProps.Count; i++)
            {
                var prop = displayProps[i];
                var header = prop.Alias ?? prop.Name;
                // A non-empty Key is used as a localization key, with the alias or the name as
                // fallback text.
                if (!string.IsNullOrEmpty(prop.Key))
                    header = ConnectionsControlHelper.Localize(prop.Key, header);

                var col = CreateColumn(prop.Name, header);
                // Only the first property column is marked ascending.
                if (i == 0)
                    col.SortDirection = ListSortDirection.Ascending;

                SystemsDataGrid.Columns.Add(col);
            }
            // Passing the grid as sender sets DetailsGridWidth from the new columns; the null
            // event args are not read.
            SystemsDataGridOnSizeChanged(SystemsDataGrid, null);
        }

        private static DataGridTemplateColumn CreateColumn(string propName,
                                                            string columnHeader,
                                                            IValueConverter converter = null,
                                                             double? minWidth = null,
                                                             bool isFillColumn = true)
        {
            // Properties whose names contain "name" or "description" in any casing get a star
            // width so they take the leftover space; all others size to their content.
            var isNameCol = propName.Contains("name", StringComparison.OrdinalIgnoreCase)
                            || propName.Contains("description", StringComparison.OrdinalIgnoreCase);

            var txtBlockElem = new FrameworkElementFactory(typeof(TextBlock));
            // Each cell binds to SystemInfo.<propName> on its row item; for example, the type
            // column binds SystemInfo.SystemType through the converter.
            txtBlockElem.SetBinding(TextBlock.TextProperty,
                new Binding($"{nameof(SystemInfoViewModel.SystemInfo)}.{propName}") { Converter = converter });
            txtBlockElem.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            txtBlockElem.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Left);
            if (minWidth != null)
                txtBlockElem.SetValue(MinWidthProperty, minWidth.Value);
            if (isFillColumn)
                txtBlockElem.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            txtBlockElem.SetValue(MarginProperty, new Thickness(2));

            // ReSharper disable once UseObjectOrCollectionInitializer
            var retVal = new DataGridTemplateColumn();
            // Without minWidth a column is at least 150 wide; the type column passes 60 and false,
            // so it is narrower and gets no ellipsis trimming.
            retVal.MinWidth = minWidth ?? 150;
            retVal.CanUserSort = true;
            retVal.SortMemberPath = $"{nameof(SystemInfoViewModel.SystemInfo)}.{propName}";
            retVal.Header = columnHeader;
            retVal.Width = new DataGridLength(1, isNameCol ? DataGridLengthUnitType.Star : DataGridLengthUnitType.Auto);
            retVal.MaxWidth = 800;
            retVal.CellTemplate = new DataTemplate(typeof(ISystemInfo)) { VisualTree = txtBlockElem };

            return retVal;
        }

        // Create the OnPropertyChanged method to raise the event
        // The calling member's name will be used as the parameter.
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SystemsDataGridOnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!(sender is DataGrid dataGrid))
                return;
            // The width is the sum of the actual column widths minus 5, never below 600; for
            // example, columns of 300, 250 and 200 give 745.
            DetailsGridWidth = Math.Max(600,
                dataGrid.Columns.Sum(c => c.ActualWidth) - 5.0);
        }

        private void LandscapeViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to a change of SelectedSystemInfoProvider, and only when the grid has
            // rows.
            if (!e.PropertyName.Equals(nameof(LandscapeViewModel.SelectedSystemInfoProvider))
                || SystemsDataGrid.Items.Count < 1)
                return;

            // Queued at ApplicationIdle so it runs after the pending binding and layout work for
            // the new provider.
            Dispatcher.InvokeAsync(() =>
            {
                // Force resize columns to avoid the signle extra column bug
                foreach (var col in SystemsDataGrid.Columns)
                {
                    var isStar = col.Width.UnitType == DataGridLengthUnitType.Star;
                    // Collapsing each column and forcing a layout pass before restoring it makes
                    // WPF measure it again; star columns come back with factor 1 and all others as
                    // Auto.
                    col.Width = 0.0;
                    SystemsDataGrid.UpdateLayout();
                    col.Width = isStar
                        ? new DataGridLength(1, DataGridLengthUnitType.Star)
                        : new DataGridLength(1, DataGridLengthUnitType.Auto);
                }
                SystemsDataGrid.UpdateLayout();
            }, DispatcherPriority.ApplicationIdle);
        }

        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
