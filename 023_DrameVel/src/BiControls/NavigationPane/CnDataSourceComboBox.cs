using System;
using System.Linq;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.NavigationPane
{
    /// <summary>
    /// Drop-down of the workbook's data providers, kept in sync with the provider manager of the
    /// current model application through its add, remove and rename events.
    /// </summary>
    class CnDataSourceComboBox : CnComboBox
    {
        public event EventHandler<DataSourceComboBoxItem> SelectedDataSourceChanged;

	    // backing field of property ModelApplication
        private CrModelApplication _modelApplication;

        // corresponding data model application
        public CrModelApplication ModelApplication
        {
            get
            {
                return _modelApplication;
            }
            set
            {
                // Returning early on the same instance avoids subscribing the handlers twice.
                if (_modelApplication == value)
                    return;

                // Unregister from old application handler
                if (_modelApplication != null)
                {
                    // Handlers are detached from the old manager before the list is cleared, so
                    // events from the previous application cannot change this list.
                    _modelApplication.DataProviderManager.DataProviderRemoved -= DataProviderManager_DataProviderRemoved;
                    _modelApplication.DataProviderManager.DataProviderAdded -= DataProviderManager_DataProviderAdded;
                    _modelApplication.DataProviderManager.DataProvidersDescriptionsChanged -= DataProviderManager_DataProvidersDescriptionsChanged;
                    Items.Clear();
                }

                // Fill from new Application and register on new application
                if (value != null)
                {
                    value.DataProviderManager.DataProviderRemoved += DataProviderManager_DataProviderRemoved;
                    value.DataProviderManager.DataProviderAdded += DataProviderManager_DataProviderAdded;
                    value.DataProviderManager.DataProvidersDescriptionsChanged += DataProviderManager_DataProvidersDescriptionsChanged;

                    // Items keep the order of enumeration of the provider manager.
                    foreach (var dataProvider in value.DataProviderManager)
                    {
                        AddDataProviderToDropDown(dataProvider);
                    }

                    // Auto select the first data source in the combo box
                    var firstDataProvider = value.DataProviderManager.FirstOrDefault();
                    // With no providers FirstOrDefault gives null and SelectDataSource clears the
                    // selection.
                    SelectDataSource(firstDataProvider);
                }

                // Assigned last, after the new handlers and items are set up.
                _modelApplication = value;
            }
        }

        /// <summary>
        /// Event handler at data provider manager raised if data provider description is changed.
        /// </summary>
        /// <param name="sender">the ICrModel object that send this event.</param>
        /// <param name="eventArgs">The event argument.</param>
        private void DataProviderManager_DataProvidersDescriptionsChanged(object sender, EventArgs eventArgs)
        {
            UpdateDataProvidersInDropDown();
        }

        /// <summary>
        /// IDataProviderManager event handler: Data provider added to model application.
        /// </summary>
        /// <param name="sender">the ICrModel object that send this event.</param>
        /// <param name="dataProvider">The data provider.</param>
        private void DataProviderManager_DataProviderAdded(object sender, ICrDataProvider dataProvider)
        {
            AddDataProviderToDropDown(dataProvider);
            // Reassigning every item makes the list pick up current display texts; the added item
            // must already be in the list for this to cover it.
            UpdateDataProvidersInDropDown(); // needed to persist the new item through filter string changes
            // Selecting in code does not raise SelectionChangeCommitted, so
            // SelectedDataSourceChanged is not fired for the new provider.
            SelectDataSource(dataProvider);
        }

        /// <summary>
        /// IDataProviderManager event handler: Data provider removed from model application.
        /// </summary>
        /// <param name="sender">the ICrModel object that send this event.</param>
        /// <param name="dataProvider">The data provider.</param>
        private void DataProviderManager_DataProviderRemoved(object sender, ICrDataProvider dataProvider)
        {
            RemoveDataProviderFromDropDown(dataProvider);
            UpdateDataProvidersInDropDown();
        }

        /// <summary>
        /// Reassign the items of the combobox so that their current texts are shown.
        /// </summary>
        private void UpdateDataProvidersInDropDown()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                // Writing an item back into its own slot makes the combo box read ToString again,
                // so renamed providers show their new description.
                Items[i] = Items[i];
            }
        }

        /// <summary>
        /// Remove data provider from the dropdown.
        /// </summary>
        /// <param name="dataProvider">The data provider.</param>
        private void RemoveDataProviderFromDropDown(ICrDataProvider dataProvider)
        {
            var sourceItem = Items.OfType<DataSourceComboBoxItem>()
                                       .FirstOrDefault(iSourceItem => (iSourceItem.Model == dataProvider));
            // When no item matches, sourceItem is null and removing it leaves the list unchanged.
            Items.Remove(sourceItem);
        }

        /// <summary>
        /// Add data provider to the dropdown.
        /// </summary>
        /// <param name="dataProvider">The data provider.</param>
        private void AddDataProviderToDropDown(ICrDataProvider dataProvider)
        {
            Items.Add(new DataSourceComboBoxItem(dataProvider));
        }

        /// <summary>
        /// Checks if data provider is found within DataSourceComboBoxItems. 
        /// If yes visualize this item. 
        /// If no, clear the selection.
        /// </summary>
        /// <param name="dataProvider">The data provider</param>
        public void SelectDataSource(ICrDataProvider dataProvider)
        {
            // SingleOrDefault throws if the same provider was added twice, and a null argument
            // selects nothing. The cast throws if the list holds any item of another type.
            SelectedItem = Items.Cast<DataSourceComboBoxItem>()
                            .SingleOrDefault(sourceItem => sourceItem.Model.Equals(dataProvider));
        }

        /// <summary>
        /// Only user-committed changes raise SelectedDataSourceChanged; selections made in code do
        /// not.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);

            OnSelectedDataSourceChanged(e);
        }

        /// <summary>
        /// Handling on selection change, show corresponding navigation source contents.
        /// </summary>
        /// <param name="eventArgs">Not used.</param>
        private void OnSelectedDataSourceChanged(EventArgs eventArgs)
        {
            SelectedDataSourceChanged?.Invoke(this, (DataSourceComboBoxItem)SelectedItem);
        }
    }

    /// <summary>
    /// Wraps a model for the drop-down; the displayed text comes from ToString.
    /// </summary>
    class DataSourceComboBoxItem
    {
        private ICrModel mModel;

        public DataSourceComboBoxItem(ICrModel iModel)
        {
            mModel = iModel;
        }

        public ICrModel Model
        {
            get{ return mModel; }
            set{ mModel = value; }
        }

        /// <summary>
        /// Providers show their display description, the model application a fixed "Workbook", and
        /// any other model an empty string.
        /// </summary>
        public override string ToString()
        {
            switch (mModel)
            {
                case ICrDataProvider prov:
                    return prov.DisplayDescription;
                case CrModelApplication _:
                    return "Workbook";
                default:
                    return "";
            }
        }
    }
}
