using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using BiControls.Models;
using BiExcelBase.ViewModels.Interfaces;

namespace BiExcelBase.ViewModels.Design
{
    /// <summary>
    /// Viewmodel which provides bindings for the view representing a formula line extent view
    /// </summary>
    public class DesignFormulaViewModel : IFormulaViewModel
    {

        #region constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public DesignFormulaViewModel()
        {
            // Fills only labels, tooltips and image ids; commands, DataProvider and FormulaRule
            // stay null in the designer, so bindings to them must tolerate null.
            LabelFormulaDefinition = "Formula Definition";
            LabelFormulaLine = "Formula Line";
            LabelFormulaLocation = "Formula Location";
            ToolTipFormulaLine = "Line repeats after every occurence of ...";
            ToolTipFormulaLocation = "Formula appears at every combination of ...";
            ToolTipFormulaDefinition = "Formula consists of the following components ...";
            // Image ids are resource keys resolved by the view, so a mistyped id shows no image
            // rather than failing here.
            ButtonImageIdInfo = "General_tooltip";
            ButtonImageIdSelector = "Selector_Valuehelp";
            ButtonImageIdSync = "datasource_data_records";

            // These three texts use the same placeholder; the view only needs some text to lay out
            // the tooltips.
            FormulaLocbute = "Tooltip";
            SyncButtonToolTip = "Tooltip";
            EditButtonToolTip = "Tooltip";
        }
        #endregion

        #region public properties for DataBinding

        /// <summary>
        /// Formula line label
        /// </summary>
        public string LabelFormulaLine { get; private set; }

        /// <summary>
        /// Formula location label
        /// </summary>
        public string LabelFormulaLocation { get; private set; }

        /// <summary>
        /// Formula definition label
        /// </summary>
        public string LabelFormulaDefinition { get; private set; }

        /// <summary>
        /// tooltip for formula line
        /// </summary>
        public string ToolTipFormulaLine { get; private set; }

        /// <summary>
        /// tooltip for formula location
        /// </summary>
        public string ToolTipFormulaLocation { get; private set; }

        /// <summary>
        /// tooltip for formula definition
        /// </summary>
        public string ToolTipFormulaDefinition { get; private set; }

        /// <summary>
        /// image id of the info button next to the formula definition with some additional context info
        /// </summary>
        public string ButtonImageIdInfo { get; private set; }

        /// <summary>
        /// image id of the member chooser button to enable the location dialog on the formula definition
        /// </summary>
        public string ButtonImageIdSelector { get; private set; }

        /// <summary>
        /// image id of the ID button to sync the shadow cell set
        /// </summary>
        public string ButtonImageIdSync { get; private set; }

        /// <summary>
        /// Indicates if the formula information button view is shown
        /// </summary>
        public bool FormulaViewIsActive { get; set; }

        /// <summary>
        /// selected formula rule
        /// </summary>
        public FormulaRule FormulaRule { get; set; }

        /// <summary>
        /// Binding for the Dataprovider
        /// </summary>
        public ICrDataProvider DataProvider { get; private set; }

        /// <summary>
        /// Binding for the change location command
        /// </summary>
        public ICommand ChangeLocationCommand { get; private set; }

        /// <summary>
        /// Binding for the change variables command
        /// </summary>
        public ICommand ChangeVariableCommand { get; private set; }

        /// <summary>
        /// Binding for the formula info toggle command
        /// </summary>
        public ICommand ToggleFormulaViewCommand { get; private set; }

        /// <summary>
        /// Command fired on mouse up on the formula definition
        /// </summary>
        public ICommand FormulaDefinitionMouseUpCommand { get; private set; }
        #endregion

        /// <summary>
        /// Tooltip text bound by the formula view; it has a public setter, unlike the two tooltips
        /// below.
        /// </summary>
        public string FormulaLocbute { get; set; }

        public string SyncButtonToolTip { get; private set; }

        public string EditButtonToolTip { get; private set; }
    }
}
