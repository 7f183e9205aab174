using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using BiExcelBase.ViewModels.Interfaces;

namespace BiExcelBase.ViewModels.Design
{
    /// <summary>
    /// Design-time versions pane with sample versions, history and properties; commands and data
    /// providers are not assigned and stay null.
    /// </summary>
    public class DesignSacVersionsPaneViewModel : CloseableViewModel, ISacVersionsPaneViewModel
    {
        public DesignSacVersionsPaneViewModel()
        {
            // GetLocalizedText takes a key and default text; with these placeholder keys the
            // preview depends on the default text.
            TabTitle = CoLanguageOptions.GetLocalizedText("xxxx", "Versions");

            CopyButtonTooltip = CoLanguageOptions.GetLocalizedText("xxxxxxxxxx", "Copy Version");
            CopyButtonImageId = "DESIGNPANE_COPY_RULE";
            DeleteButtonImageId = "GENERAL_REMOVE";
            ToggleEditModeButtonImageId = "General_Edit_PNG";
            NoResultImageId = "SELECTOR_NOMEMBERS";
            PropertiesImageId = "NavigationPane_Properties";
            SaveButtonImageId = "RIBBON_SAVE_VIEW";
            UndoButtonImageId = "RIBBON_BACK";
            RedoButtonImageId = "RIBBON_FORWARD";
            ShareButtonImageId = "General_Share";
            DiscardEditModeOfPublicVersionImageId = "GENERAL_REVERT";

            DeleteButtonTooltip = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Delete", "Delete Rule");
            VersionsForText = CoLanguageOptions.GetLocalizedText("XXXXXXXX", "Versions For:");
            CategoryText = CoLanguageOptions.GetLocalizedText("XXXXXXX", "Category:");

            HeaderCategoryText = CoLanguageOptions.GetLocalizedText("xxxxxxxx", "Category");
            HeaderVersionText = CoLanguageOptions.GetLocalizedText("xxxxxxxxx", "Version");
            NoVersionsAvailableText = CoLanguageOptions.GetLocalizedText("xxxxxxxxx", "No Versions Available");
            // Pack URI of the icon font; it is assigned again further down with the same value.
            IconFontFamily = @"/Framework;Component/Resources/Fonts/#SAP-icons";

            // FallbackText reuses the activate rule text key.
            FallbackText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Active", "Activate Rule");
            PropertiesText = CoLanguageOptions.GetLocalizedText("lbl.Properties", "Properties");
            // The properties caption is upper cased with the invariant culture, so the result does
            // not depend on the current culture.
            PropertiesText = PropertiesText.ToUpperInvariant();
            GeneralTabText = CoLanguageOptions.GetLocalizedText("xxxxxxxxxx", "General");
            HistoryTabText = CoLanguageOptions.GetLocalizedText("xxxxxxxxxx", "History");

            // Two public and two private versions, one of each per category, so both groups and
            // both categories appear in the preview.
            Versions = new ObservableCollection<CrModelVersion>
            {
                new CrModelVersion(
                    id: "public.Actual",
                    isPublic: true,
                    isInPublicEditMode: false,
                    category: CrModelCategories.Actuals,
                    description: "Actual",
                    sourceVersionId: null,
                    owner: null),

                new CrModelVersion(
                    id: "public.Plan",
                    isPublic: true,
                    isInPublicEditMode: false,
                    category: CrModelCategories.Planning,
                    description: "Plan",
                    sourceVersionId: null,
                    owner: null){ IsInPublicEditMode = true }, // this is just a mock up hack

                new CrModelVersion(
                    id: "private.TEST_ADMIN.TEST_AO_Private",
                    isPublic: false,
                    isInPublicEditMode: false,
                    category: CrModelCategories.Actuals,
                    description: "TEST_AO_Private",
                    sourceVersionId: "public.Actual",
                    owner: "ADMIN"),

                new CrModelVersion(
                    id: "private.TEST_ADMIN.TEST_AO_Private2",
                    isPublic: false,
                    isInPublicEditMode: false,
                    category: CrModelCategories.Planning,
                    description: "TEST_AO_Private2",
                    sourceVersionId: "public.Plan",
                    owner: "ADMIN"){ IsShared = true }, // this is just a mock up hack
            };

            // GetDefaultView returns the view shared by every binding to this same Versions
            // collection, so the grouping and sorting set here also apply to those bindings.
            GroupedVersionsView = CollectionViewSource.GetDefaultView(Versions);
            // The null check and the CanGroup and CanSort checks guard against views that do not
            // support these operations.
            if (GroupedVersionsView != null)
            {
                if (GroupedVersionsView.CanGroup)
                {
                    // Existing descriptions are cleared first because the default view is shared,
                    // so a second setup would otherwise add duplicate groups or sort keys.
                    GroupedVersionsView.GroupDescriptions.Clear();
                    // Versions are grouped by the IsPublic property name, a string that must match
                    // the property on the version type.
                    GroupedVersionsView.GroupDescriptions.Add(new PropertyGroupDescription("IsPublic"));
                }

                if (GroupedVersionsView.CanSort)
                {
                    GroupedVersionsView.SortDescriptions.Clear();
                    // Descending on IsPublic puts true first, so the public group comes before the
                    // private one; inside each group versions sort by Description, for example
                    // Actual before Plan.
                    GroupedVersionsView.SortDescriptions.Add(new SortDescription("IsPublic", ListSortDirection.Descending));
                    GroupedVersionsView.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                }
            }

            // Sample history entries, added in the order they appear in the history tab.
            SelectedVersionUndoStates = new ObservableCollection<VersionUndoState>();
            var selectedVersionUndoState = new VersionUndoState();
            selectedVersionUndoState.Description = "Mass Edit";
            selectedVersionUndoState.User = "USER2";
            SelectedVersionUndoStates.Add(selectedVersionUndoState);
            selectedVersionUndoState = new VersionUndoState();
            // The numeric description shows how a plain value entry looks in the history list.
            selectedVersionUndoState.Description = "10000";
            selectedVersionUndoState.User = "USER1";
            SelectedVersionUndoStates.Add(selectedVersionUndoState);
            selectedVersionUndoState = new VersionUndoState();
            selectedVersionUndoState.Description = "Copy to a Private Version";
            selectedVersionUndoState.User = "ADMIN";
            SelectedVersionUndoStates.Add(selectedVersionUndoState);

            // Property pairs are name and value, shown as they are, with no formatting.
            SelectedVersionProperties = new ObservableCollection<Tuple<string, string>>
            {
                new Tuple<string, string>("Name", "Planning Version"),
                new Tuple<string, string>("Category", "Planning"),
                new Tuple<string, string>("Type", "Public"),
                new Tuple<string, string>("Created", "Donnerstag, 23. November 2017"),
            };

            VersionCategories = new ObservableCollection<CrModelCategories>
            {
                CrModelCategories.Actuals,
            };

            // There is only one category, so index zero is the only valid entry.
            SelectedVersionCategory = VersionCategories[0];

            IconFontFamily = @"/Framework;Component/Resources/Fonts/#SAP-icons";

            // The first version, public Actual, is preselected so the details tabs have content.
            SelectedVersion = Versions[0];

            NoResult = false;
            // ShowDevTools is get-only, so this constructor is the only place it can be set.
            ShowDevTools = true; // Hard coded to true for now
        }

        private string _fallbackText;

        /// <summary>
        /// A property backed by a plain field; setting it does not raise any change notification.
        /// </summary>
        public string FallbackText
        {
            get { return _fallbackText; }
            set { _fallbackText = value; }
        }

        #region Interface implementation

        #region Header

        /// <summary>
        /// The Titletext of the tab header 
        /// </summary>
        public string TabTitle { get; private set; }
       
        #endregion

        #region General

        /// <summary>
        /// List of all Ruletypes displayed in the Rule Page ComboBox
        /// </summary>
        public List<string> RuleTypes { get; private set; }

        /// <summary>
        /// Tooltip of the "Copy" button
        /// </summary>
        public string CopyButtonTooltip { get; private set; }

        /// <summary>
        /// Id for the "Copy" button icon
        /// </summary>
        public string CopyButtonImageId { get; private set; }

        /// <summary>
        /// Id for the "Delete" button icon
        /// </summary>
        public string DeleteButtonImageId { get; private set; }

        /// <summary>
        /// Id for the "Toggle edit mode" button icon
        /// </summary>
        public string ToggleEditModeButtonImageId { get; private set; }

        /// <summary>
        /// For "No Result Available" Label
        /// </summary>
        public string NoResultImageId { get; set; }

        /// <summary>
        /// Id for the "Properties" button icon
        /// </summary>
        public string PropertiesImageId { get; private set; }

        /// <summary>
        /// Id for the "Share version" button icon
        /// </summary>
        public string ShareButtonImageId { get; }

        /// <summary>
        /// Id for the "Redo" button icon
        /// </summary>
        public string RedoButtonImageId { get; }

        /// <summary>
        /// Id for the "Undo" button icon
        /// </summary>
        public string UndoButtonImageId { get; }

        /// <summary>
        /// Id for the "Save" button icon
        /// </summary>
        public string SaveButtonImageId { get; }

        /// <summary>
        /// Text for the General/Properties tabs
        /// </summary>
        public string PropertiesText { get; private set; }

        /// <summary>
        /// Tooltip for the Delete button
        /// </summary>
        public string DeleteButtonTooltip { get; private set; }

        /// <summary>
        /// Tooltip for the Toggle Edit Mode button
        /// </summary>
        public string ToggleEditModeButtonTooltip { get; private set; }

        /// <summary>
        /// Tooltip for the Undo button
        /// </summary>
        public string UndoButtonTooltip { get; }

        /// <summary>
        /// Tooltip for the Redo button
        /// </summary>
        public string RedoButtonTooltip { get; }

        /// <summary>
        /// Text for the History tab
        /// </summary>
        public string HistoryTabText { get; }

        /// <summary>
        /// Text for the General tab
        /// </summary>
        public string GeneralTabText { get; }

        /// <summary>
        /// Label for the "No Versions Available" Label
        /// </summary>
        public string NoVersionsAvailableText { get; set; }

        /// <summary>
        /// Label for the "No History Available" Label
        /// </summary>
        public string NoHistoryAvailableText { get; set; }

        /// <summary>
        /// Label for the "No Properties Available" Label
        /// </summary>
        public string NoPropertiesAvailableText { get; set; }

        /// <summary>
        /// Determines if the "No Results" Label is visible
        /// </summary>
        public bool NoResult { get; set; }

        /// <summary>
        /// Name of the Version-column
        /// </summary>
        public string HeaderVersionText { get; set; }

        /// <summary>
        /// Name of the Category-column
        /// </summary>
        public string HeaderCategoryText { get; set; }

        /// <summary>
        /// Font Family used for the UI (Icons)
        /// </summary>
        public string IconFontFamily { get; private set; }

        /// <summary>
        /// Determines if the "Activate" Button is enabled
        /// </summary>
        public bool IsButtonEnabeld { get; private set; }

        /// <summary>
        /// If true, the Cell Styles should be presented for this rule
        /// </summary>
        public bool IsCellStyleControlVisible { get; private set; }

        /// <summary>
        /// ViewModel for the Cell Styles
        /// </summary>
        public CellStyleViewModel CellStyleViewModel { get; private set; }

        /// <summary>
        /// If true, the line extent settings should be presented for this rule
        /// </summary>
        public bool IsLineExtentControlVisible { get; private set; }

        /// <summary>
        /// ViewModel for the line extent settings
        /// </summary>
        public LineExtentViewModel LineExtentViewModel { get; private set; }

        /// <summary>
        /// If true, the formula settings should be presented for this rule
        /// </summary>
        public bool IsFormulaControlVisible { get; private set; }

        /// <summary>
        /// ViewModel for the formula settings
        /// </summary>
        public FormulaViewModel FormulaViewModel { get; private set; }

        /// <summary>
        /// Currently selected version category
        /// </summary>
        public CrModelCategories SelectedVersionCategory { get; private set; }

        /// <summary>
        /// Currently selected single version
        /// </summary>
        public CrModelVersion SelectedVersion { get; set; }

        /// <summary>
        /// Currently selected versions (used for multiselect)
        /// </summary>
        public ObservableCollection<CrModelVersion> SelectedVersions { get; set; }

        /// <summary>
        /// Stores all versions
        /// </summary>
        public ObservableCollection<CrModelVersion> Versions { get; private set; }

        /// <summary>
        /// View on all versions, grouped by whether they are public
        /// </summary>
        public ICollectionView GroupedVersionsView { get; set; }

        /// <summary>
        /// Collection of all available version categories for the selected dataprovider
        /// </summary>
        public ObservableCollection<CrModelCategories> VersionCategories { get; private set; }

        /// <summary>
        /// Currently selected data provider
        /// </summary>
        public ICrDataProvider SelectedDataProvider { get; private set; }

        /// <summary>
        /// Collection of all available data provider for the selected influencer
        /// </summary>
        public ObservableCollection<ICrDataProvider> DataProviders { get; private set; }

        /// <summary>
        /// Text above the DataProvider ComboBox
        /// </summary>
        public string VersionsForText { get; private set; }

        /// <summary>
        /// Text above the Category ComboBox
        /// </summary>
        public string CategoryText { get; private set; }

        /// <summary>
        /// Copies the selected version
        /// </summary>
        public ICommand CopyCommand { get; private set; }

        /// <summary>
        /// Deletes the selected version
        /// </summary>
        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// Toggles edit mode
        /// </summary>
        public ICommand ToggleEditModeCommand { get; private set; }

        /// <summary>
        /// Publishes to an existing version
        /// </summary>
        public ICommand PublishToExistingVersionCommand { get; }

        /// <summary>
        /// Publishes to a New version
        /// </summary>
        public ICommand PublishToNewVersionCommand { get; }

        /// <summary>
        /// Undo statechange
        /// </summary>
        public ICommand VersionUndoCommand { get; }

        /// <summary>
        /// Redo statechange
        /// </summary>
        public ICommand VersionRedoCommand { get; }

        /// <summary>
        /// Properties of the currently selected version
        /// </summary>
        public ObservableCollection<Tuple<string, string>> SelectedVersionProperties { get; }

        /// <summary>
        /// History of all changes of the currently selected version
        /// </summary>
        public ObservableCollection<VersionUndoState> SelectedVersionUndoStates { get; }

        /// <summary>
        /// Command for "selection changed" event
        /// </summary>
        public ICommand RuleSelectionChangedCommand { get; private set; }

        /// <summary>
        /// Index of the currently selected entry
        /// </summary>
        public int SelectedIndex { get; private set; }

        /// <summary>
        /// Indicates if the history tab is currently selected
        /// </summary>
        public bool IsHistoryTabSelected { get; set; }

        /// <summary>
        /// Command for the Version Undo/Redo button
        /// </summary>
        public ICommand ApplyUndoStateCommand { get; }

        /// <summary>
        /// The currently active "UndoState". This is the last "UndoState" with a "State" of ":completion"
        /// </summary>
        public VersionUndoState CurrentlyActiveUndoState { get; }

        /// <summary>
        /// Command for "Share as read only version" button
        /// </summary>
        public ICommand ShareVersionReadOnlyCommand { get; }

        /// <summary>
        /// Command for "Share as readWriteVersion" button
        /// </summary>
        public ICommand ShareVersionReadWriteCommand { get; }

        /// <summary>
        /// Command for "Unshare Version" button
        /// </summary>
        public ICommand UnshareVersionCommand { get; }

        /// <summary>
        /// Indicates if the SaveComboBox is Enabled
        /// </summary>
        public bool IsSaveComboBoxEnabled { get; }

        /// <summary>
        /// Indicates if the ShareComboBox is Enabled
        /// </summary>
        public bool IsShareComboBoxEnabled { get; }

        /// <summary>
        /// Items in the Save-ComboBox
        /// </summary>
        public ObservableCollection<Tuple<string, ICommand>> SaveComboBoxItems { get; }

        /// <summary>
        /// Items in the Share-ComboBox
        /// </summary>
        public ObservableCollection<Tuple<string, ICommand>> ShareComboBoxItems { get; }

        /// <summary>
        /// Command for the Share ComboBox
        /// </summary>
        public ICommand ShareComboBoxItemSelectedCommand { get; }

        /// <summary>
        /// Command for the Save ComboBox
        /// </summary>
        public ICommand SaveComboBoxItemSelectedCommand { get; }

        /// <summary>
        /// Tooltip for the Save-ComboBox
        /// </summary>
        public string SaveVersionComboBoxTooltip { get; }

        /// <summary>
        /// Tooltip for the Share-ComboBox
        /// </summary>
        public string ShareVersionComboBoxTooltip { get; }

        /// <summary>
        /// Value for DataContext.ShowDevTools, so only show DevTools-Buttons when specified
        /// </summary>
        public bool ShowDevTools { get; }

        /// <summary>
        /// Id for the "Discard edit mode of public version" button icon
        /// </summary>
        public string DiscardEditModeOfPublicVersionImageId { get; }

        /// <summary>
        /// Tooltip for the Discard edit mode of public version button
        /// </summary>
        public string DiscardEditModeOfPublicVersionTooltip { get; }

        /// <summary>
        /// Command for the Discard edit mode button
        /// </summary>
        public ICommand DiscardEditModeOfPublicVersionCommand { get; }

        #endregion
        #endregion
    }
}
