/*
 * Declares a formula view: labels and tooltips for line, location and definition, button image
 * ids, the FormulaRule being edited, its data provider, an active flag, and commands to change
 * location, change variable and toggle the view.
 */
using System.Windows.Input;
using BiControls.Models;
using dramevel.ip.bi.pioneer.core.models;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface IFormulaViewModel
    {
        string LabelFormulaLine { get; }

        string LabelFormulaLocation { get; }

        string LabelFormulaDefinition { get; }

        string ToolTipFormulaLine { get; }

        string ToolTipFormulaLocation { get; }

        string ToolTipFormulaDefinition { get; }

        string ButtonImageIdInfo { get; }

        string ButtonImageIdSelector { get; }

        string ButtonImageIdSync { get; }

        string SyncButtonToolTip { get; }

        string EditButtonToolTip { get; }

        bool FormulaViewIsActive { get; }

        /// <summary>
        /// The only member callers can assign through this interface.
        /// </summary>
        FormulaRule FormulaRule { get; set; }

        ICrDataProvider DataProvider { get; }

        //Commands
        ICommand ChangeLocationCommand { get; }

        ICommand ChangeVariableCommand { get; }

        ICommand ToggleFormulaViewCommand { get; }
    }
}
