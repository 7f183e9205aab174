/*
 * Declares a line size editor: auto-fit and fixed-to labels, a fixed-or-auto flag, integer input
 * bounds and length, the current input value, the LineExtentRule, and commands for input change,
 * selection change and a dialog.
 */
using BiControls.Models;
using System.Windows.Input;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface ILineExtentViewModel
    {
        // Texts
        string AutoFitLabel { get; }

        string FixedToLabel { get; }

        // Data
        // ReSharper disable once ConditionIsAlwaysTrueOrFalse
        bool IsValueFixed { get; set; }

        // ReSharper disable once UnusedMemberInSuper.Global
        int MinInputValue { get; }

        int MaxInputValue { get; }

        int MaxInputLength { get; }

        /// <summary>
        /// Nullable, so bindings and implementers must cope with no value being present.
        /// </summary>
        int? InputValue { get; set; }

        LineExtentRule LineExtentRule { get; }

        // Commands
        ICommand InputValueChangedCommand { get; }

        ICommand SelectionChangedCommand { get; }

        ICommand ShowDialogCommand { get; }

        string Headline { get; }

        string EditSizeText { get; }
    }
}
