/*
 * Supplies the planning-object properties screen with fixed values built in the constructor: label
 * texts, a name and a technical name, image ids, a variables table and a filter table, each paired
 * with the list of source types that table offers. Nothing is loaded or computed; every value is a
 * literal. The four VariableSourceType objects created first are shared by the rows of both tables
 * and by both source-type lists. The three variable commands are the only commands built here, and
 * each read of those properties creates a new RelayCommand whose can-execute check accepts any
 * entry. Members not assigned in the constructor keep their defaults (null or false); this
 * includes the other commands and the two enabled flags.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using BiControls.Models;
using BiControls.Views.Controls;
using BiExcelBase.ViewModels.Interfaces;
using BiExcelBase.ViewModels.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiExcelBase.ViewModels.Design
{
    /// <summary>
    /// View Model for the Planning Object Properties in the Design Case
    /// </summary>
    public class DesignPlanningObjectPropertiesViewModel : ViewModelBase, IPlanningObjectPropertiesViewModel
    {
        #region Public attributes

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string PlanningObjectNameTitle { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string PlanningObjectName { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string PlanningObjectTechnicalNameTitle { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string PlanningObjectTechnicalName { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string FormulaAlias { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand FormulaAliasCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string FormulaAliasImageId { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public bool IsProcessChangedDataChecked { get; set; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public bool IsProcessChangedDataEnabled { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand ProcessChangedDataCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public bool IsAggregationLevelEnabled { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string AggregationLevel { get; set; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string AggregationLevelSelectImageId { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand AggregationLevelSelectCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string AggregationLevelRemoveImageId { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand AggregationLevelRemoveCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string PlanningObjectVariablesTitle { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public bool IsPlanningObjectFilterVisible { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ObservableCollection<PlanningObjectEntry> PlanningObjectVariables { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ObservableCollection<IVariableSourceType> VariableSourceTypes { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand VariableSourceChangedCommand => new RelayCommand<PlanningObjectEntry>(ExecuteVariableSourceChangedCommand, CanExecuteVariableSourceChangedCommand);

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand VariableValueHelpCommand => new RelayCommand<PlanningObjectEntry>(ExecuteValueHelpCommand, CanExecuteValueHelpCommand);

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand VariableValueChangedCommand => new RelayCommand<PlanningObjectEntry>(ExecuteValueChangedCommand, CanExecuteValueChangedCommand);

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string PlanningFunctionFilterLinkedTo { get; set; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string SelectFilterImageId { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand SelectFilterCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ObservableCollection<SplitButtonSource> SelectFilterSources { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public SplitButtonSource SelectFilterSourcesSelectedItem { get; set; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand SelectFilterChangedCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public string DeleteFilterImageId { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand DeleteFilterCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ObservableCollection<PlanningObjectEntry> PlanningObjectFilter { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ObservableCollection<IVariableSourceType> FilterSourceTypes { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand FilterSourceChangedCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand FilterValueHelpCommand { get; }

        /// <inheritdoc cref="IPlanningObjectPropertiesViewModel"/>
        public ICommand FilterValueChangedCommand { get; }

        #endregion

        /// <summary>
        /// Builds the shared source-type objects first because the rows and both type lists below
        /// refer to them. No member reads another, so the order of the remaining assignments does
        /// not matter.
        /// </summary>
        public DesignPlanningObjectPropertiesViewModel()
        {
            // Init view model
            VariableSourceType variableSourceTypeMembers = new VariableSourceType { Name = "Members", Type = VariableSourceTypeEnum.Members };
            // Each source type pairs a display name with its enum value. All four are created
            // once, so a row's current source and the matching item in its table's type list are
            // the same object.
            VariableSourceType variableSourceTypeCell = new VariableSourceType { Name = "Cell", Type = VariableSourceTypeEnum.Cell };
            VariableSourceType variableSourceTypeDisplay = new VariableSourceType { Name = "Display", Type = VariableSourceTypeEnum.Display };
            VariableSourceType variableSourceTypeLink = new VariableSourceType { Name = "Link", Type = VariableSourceTypeEnum.Link };

            // Five variable rows. The first four use the constructor that takes a name, a source
            // type, a value and a flag, and the fourth row passes false where the other three pass
            // true. The last row uses the overload taking a list of strings, and its value
            // Hierarchy2 is one of the three listed items. The Cell row holds a cell address
            // string as its value.
            PlanningObjectVariables = new ObservableCollection<PlanningObjectEntry>
            {
                new PlanningObjectEntry("TechnicalNameVar_A", variableSourceTypeMembers, "Ansbach", true),
                new PlanningObjectEntry("TechnicalNameVar_B", variableSourceTypeDisplay, "AO_PLAY", true), 
                new PlanningObjectEntry("TechnicalNameVar_C", variableSourceTypeCell, "$A$1", true), 
                new PlanningObjectEntry("Formula (no F4)", variableSourceTypeMembers, "xyz", false),
                new PlanningObjectEntry("HierarchyVariable", variableSourceTypeMembers, "Hierarchy2", new List<string>(){ "Hierarchy1", "Hierarchy2", "andNumberThree"}) 
            };
            // Variable rows may choose Members, Cell or Display, and Link is left out. Every
            // variable row's current source (Members, Display or Cell) is in this list.
            VariableSourceTypes = new ObservableCollection<IVariableSourceType>
            {
                variableSourceTypeMembers, variableSourceTypeCell, variableSourceTypeDisplay
            };

            // Three filter rows, one for each source type in FilterSourceTypes: Members, Link and
            // Cell.
            PlanningObjectFilter = new ObservableCollection<PlanningObjectEntry>
            {
                new PlanningObjectEntry("Characteristic_A", variableSourceTypeMembers, "Halle", true),
                new PlanningObjectEntry("Characteristic_B", variableSourceTypeLink, "ValueFromLinkedDS", true),
                new PlanningObjectEntry("Characteristic_C", variableSourceTypeCell, "$A$1", true)
            };

            // Uses the same shared instances as VariableSourceTypes, but Link replaces Display.
            FilterSourceTypes = new ObservableCollection<IVariableSourceType>
            {
                variableSourceTypeMembers, variableSourceTypeCell, variableSourceTypeLink
            };
            

            // Plain label and value texts that are used as they stand; none of them is looked up
            // through localization.
            PlanningObjectNameTitle = "Name of Planning Function";
            PlanningObjectName = "Revaluation";
            PlanningObjectTechnicalNameTitle = "Technical Name of Planning Function";
            PlanningObjectTechnicalName = "0AOPO2_REV";
            FormulaAlias = "PF_1";
            // All five image ids carry the same key.
            FormulaAliasImageId = "NavigationPane_Properties";
            AggregationLevelSelectImageId = "NavigationPane_Properties";
            AggregationLevelRemoveImageId = "NavigationPane_Properties";
            PlanningObjectVariablesTitle = "Variables of Planning Function";
            SelectFilterImageId = "NavigationPane_Properties";
            DeleteFilterImageId = "NavigationPane_Properties";
            // The filter visibility flag is the only flag set to true; IsProcessChangedDataEnabled
            // and IsAggregationLevelEnabled stay false.
            IsPlanningObjectFilterVisible = true;
            // Two split-button entries with only Text set. SelectFilterSourcesSelectedItem is not
            // assigned, so no entry starts selected.
            SelectFilterSources = new ObservableCollection<SplitButtonSource>
            {
                new SplitButtonSource() { Text = "DS_1" }, new SplitButtonSource() { Text = "DS_2" }
            };
        }

        #region Command Handling

        /// <summary>
        /// Returns true for any entry, null included, so the source-changed command can always
        /// execute.
        /// </summary>
        private bool CanExecuteVariableSourceChangedCommand(PlanningObjectEntry planningObjectEntry) => true;

        private void ExecuteVariableSourceChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
        }

        /// <summary>
        /// Returns true for every entry; the flag passed to an entry's constructor is not
        /// consulted.
        /// </summary>
        private bool CanExecuteValueHelpCommand(PlanningObjectEntry planningObjectEntry) => true;

        private void ExecuteValueHelpCommand(PlanningObjectEntry planningObjectEntry)
        {
        }

        /// <summary>
        /// Returns true unconditionally, so this view model never blocks value edits.
        /// </summary>
        private bool CanExecuteValueChangedCommand(PlanningObjectEntry planningObjectEntry) => true;

        private void ExecuteValueChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
        }


        #endregion
    }
}
