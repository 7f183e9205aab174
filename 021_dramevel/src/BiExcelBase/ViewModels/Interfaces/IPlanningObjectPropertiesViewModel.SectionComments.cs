/*
 * Declares the properties section of a planning object: name and technical name, a formula alias
 * with its command, a process-changed-data checkbox, and an aggregation level with select and
 * remove actions. Variables and filter are two parallel lists of PlanningObjectEntry rows, each
 * with its own IVariableSourceType choices and three commands for source change, value help and
 * value change. The filter part also has select and delete actions and a split button whose
 * sources and selected item are exposed.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using BiControls.Views.Controls;
using BiExcelBase.ViewModels.Models;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface IPlanningObjectPropertiesViewModel
    {
        // Texts
        string PlanningObjectNameTitle { get; }

        string PlanningObjectName { get; }

        string PlanningObjectTechnicalNameTitle { get; }

        string PlanningObjectTechnicalName { get; }

        string FormulaAlias { get; }

        // Planning Object Formula Alias
        ICommand FormulaAliasCommand { get; }

        string FormulaAliasImageId { get; }

        // Process Changed Data
        bool IsProcessChangedDataChecked { get; set; }

        bool IsProcessChangedDataEnabled { get; }

        ICommand ProcessChangedDataCommand { get; }

        // AggregationLevel
        bool IsAggregationLevelEnabled { get; }

        // ReSharper disable once MemberCanBeProtected.Global
        string AggregationLevel { get; set; }

        string AggregationLevelSelectImageId { get; }

        ICommand AggregationLevelSelectCommand { get; }

        string AggregationLevelRemoveImageId { get; }

        ICommand AggregationLevelRemoveCommand { get; }

        // Planning Object Variable
        string PlanningObjectVariablesTitle { get; }

        bool IsPlanningObjectFilterVisible { get; }

        ObservableCollection<PlanningObjectEntry> PlanningObjectVariables { get; }

        ObservableCollection<IVariableSourceType> VariableSourceTypes { get; }

        ICommand VariableSourceChangedCommand { get; }

        ICommand VariableValueHelpCommand { get; }

        ICommand VariableValueChangedCommand { get; }

        // Planning Object Filter
        string PlanningFunctionFilterLinkedTo { get; set; }

        string SelectFilterImageId { get; }

        ICommand SelectFilterCommand { get; }

        ObservableCollection<SplitButtonSource> SelectFilterSources { get; }

        SplitButtonSource SelectFilterSourcesSelectedItem { get; set; }

        ICommand SelectFilterChangedCommand { get; }

        string DeleteFilterImageId { get; }

        ICommand DeleteFilterCommand { get; }

        ObservableCollection<PlanningObjectEntry> PlanningObjectFilter { get; }

        ObservableCollection<IVariableSourceType> FilterSourceTypes { get; }

        ICommand FilterSourceChangedCommand { get; }

        ICommand FilterValueHelpCommand { get; }

        ICommand FilterValueChangedCommand { get; }
    }
}
