/*
 * Declares the members that a planning-object properties view binds to. These are label and value
 * texts, image ids, commands, enabled and visibility flags, and two tables of PlanningObjectEntry
 * rows (variables and filter), each with its own collection of selectable source types. Only four
 * members are settable, and everything else is read-only to the view.
 * DesignPlanningObjectPropertiesViewModel implements it with literal values.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using BiControls.Views.Controls;
using BiExcelBase.ViewModels.Models;

namespace BiExcelBase.ViewModels.Interfaces
{
    /// <summary>
    /// Interface for the PlanningObjectProperties View Model.
    /// The View Model is used in the design and runtime case and offers a different number of setting.
    /// </summary>
    public interface IPlanningObjectPropertiesViewModel
    {
        string PlanningObjectNameTitle { get; }

        string PlanningObjectName { get; }

        string PlanningObjectTechnicalNameTitle { get; }

        string PlanningObjectTechnicalName { get; }

        string FormulaAlias { get; }

        ICommand FormulaAliasCommand { get; }

        string FormulaAliasImageId { get; }

        bool IsProcessChangedDataChecked { get; set; }

        bool IsProcessChangedDataEnabled { get; }

        ICommand ProcessChangedDataCommand { get; }

        bool IsAggregationLevelEnabled { get; }

        string AggregationLevel { get; set; }

        string AggregationLevelSelectImageId { get; }

        ICommand AggregationLevelSelectCommand { get; }

        string AggregationLevelRemoveImageId { get; }

        ICommand AggregationLevelRemoveCommand { get; }

        string PlanningObjectVariablesTitle { get; }

        bool IsPlanningObjectFilterVisible { get; }

        ObservableCollection<PlanningObjectEntry> PlanningObjectVariables { get; }

        /// <summary>
        /// The design implementation offers Members, Cell and Display here.
        /// </summary>
        ObservableCollection<IVariableSourceType> VariableSourceTypes { get; }

        /// <summary>
        /// In the design implementation, each read of these three commands returns a new
        /// RelayCommand that takes a PlanningObjectEntry parameter.
        /// </summary>
        ICommand VariableSourceChangedCommand { get; }

        ICommand VariableValueHelpCommand { get; }

        ICommand VariableValueChangedCommand { get; }

        string PlanningFunctionFilterLinkedTo { get; set; }

        string SelectFilterImageId { get; }

        ICommand SelectFilterCommand { get; }

        ObservableCollection<SplitButtonSource> SelectFilterSources { get; }

        /// <summary>
        /// The selected item among SelectFilterSources; the design implementation starts it as
        /// null.
        /// </summary>
        SplitButtonSource SelectFilterSourcesSelectedItem { get; set; }

        ICommand SelectFilterChangedCommand { get; }

        string DeleteFilterImageId { get; }

        ICommand DeleteFilterCommand { get; }

        ObservableCollection<PlanningObjectEntry> PlanningObjectFilter { get; }

        /// <summary>
        /// The design implementation offers Members, Cell and Link here, so the filter table can
        /// use Link but not Display, unlike the variables table.
        /// </summary>
        ObservableCollection<IVariableSourceType> FilterSourceTypes { get; }

        ICommand FilterSourceChangedCommand { get; }

        ICommand FilterValueHelpCommand { get; }

        ICommand FilterValueChangedCommand { get; }
    }
}
