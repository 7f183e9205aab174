/*
 * Declares the view model of a formula component dialog: labels, a member list plus separate
 * columns and rows lines and a restrictions list, a dimension picker, and commands for OK, cancel,
 * add, delete and value help. Read-only and member-edit switches and an option drop-down with its
 * own change command sit beside these.
 */
using BiControls.Models;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface IFormulaComponentViewModel
    {
        // Texts
        string Title { get; }

        string LocationLabel { get; }

        string RestrictionsLabel { get; }

        // Data
        ObservableCollection<SingleDimensionMember> MemberList { get; }

        SingleDimensionMember ColumnsLine { get; }

        SingleDimensionMember RowsLine { get; }

        ObservableCollection<SingleDimensionMember> RestrictionsMemberList { get; }

        ObservableCollection<DropDownEntry> AvailableDimensions { get; }

        /// <summary>
        /// Settable, while SelectedDimensionMemberValue is read-only, so the member value comes
        /// from the implementation and cannot be written through this interface.
        /// </summary>
        DropDownEntry SelectedDimension { get; set; }

        string SelectedDimensionMemberValue { get; }

        IQvCharacteristicMember SelectedDimensionCharacteristicMember { get; set; }

        string OkButton { get; }

        string CancelButton { get; }

        // Commands
        ICommand OkCommand { get; }

        ICommand CancelCommand { get; }

        ICommand ShowValueHelpCommand { get; }

        ICommand DeleteCommand { get; }

        ICommand AddCommand { get; }

        ICommand HeaderComboBoxClosedCommand { get; }

        // Read Only
        bool ReadOnlyMode { get; set; }

        bool MemberEditMode { get; set; }

        /// <summary>
        /// The whole source collection can be replaced through the setter, unlike the other lists
        /// here, which expose only their instance.
        /// </summary>
        ObservableCollection<DropDownEntry> OptionDropDownSource { get; set; }

        DropDownEntry OptionDropDownItem { get; set; }

        ICommand OptionDropDownChangedCommand { get; }

        ICommand ActionChangedCommand { get; }

        string MessageText { get; }
    }
}
