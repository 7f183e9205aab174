using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using BiControls.Models;
using BiExcelBase.ViewModels.Interfaces;

namespace BiExcelBase.ViewModels.Design
{
    /// <summary>
    /// Viewmodel which provides bindings for the view representing a formula component view
    /// </summary>
    public class DesignFormulaComponentViewModel : IFormulaComponentViewModel
    {

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DesignFormulaComponentViewModel()
        {
            Title = "Dialog Title";
            LocationLabel = "Location";
            RestrictionsLabel = "Restrictions";
            HeaderComboBoxLabel = "ComboBox Label";
            // Dictionary.Add throws on a duplicate key, so each sample entry needs its own key.
            HeaderComboBoxEntries = new Dictionary<string, string>();
            HeaderComboBoxEntries.Add("key1", "Item 1");
            HeaderComboBoxEntries.Add("key2", "Item 2");
            HeaderComboBoxEntries.Add("key3", "Item 3");
            // The sample dimension list has two entries, so picking entry zero below always finds
            // an item.
            AvailableDimensions = new ObservableCollection<DropDownEntry>();
            AvailableDimensions.Add(new DropDownEntry("key1", "Dimension 1", null));
            AvailableDimensions.Add(new DropDownEntry("key2", "Dimension 2", null));
            // A preselected dimension lets the designer render the combo box with a value instead
            // of an empty selection.
            SelectedDimension = AvailableDimensions[0];

            // First two dims for formula components should be the columns and rows.
            ColumnsLine = SingleDimensionMember.CreateDummyForDesignViewModel("Columns", new[] { "Option 1", "Option 2" }, new[] { "Item 1", "Item 2" });
            // ColumnsLine and RowsLine are added to MemberList first and are later removed from
            // the restrictions copy by reference, so they must stay the same instances in both
            // places.
            RowsLine = SingleDimensionMember.CreateDummyForDesignViewModel("Rows", new[] { "Option 1", "Option 2" }, new[] { "Item 1", "Item 2" });
            // Sample lines for columns and rows carry item lists; the plain dimension lines pass
            // null for items and show only the options.
            MemberList = new ObservableCollection<SingleDimensionMember>();
            MemberList.Add(ColumnsLine);
            MemberList.Add(RowsLine);
            MemberList.Add(SingleDimensionMember.CreateDummyForDesignViewModel("Dimension 1", new[] { "All Members", "Member", "Total" }, null));
            MemberList.Add(SingleDimensionMember.CreateDummyForDesignViewModel("Dimension 2", new[] { "All Members", "Member", "Total" }, null));
            MemberList.Add(SingleDimensionMember.CreateDummyForDesignViewModel("Measures", new[] { "All Members", "Member", "Total" }, null));

            // Copy to a new collection to prevent a shared collection
            RestrictionsMemberList = new ObservableCollection<SingleDimensionMember>(MemberList);
            // Remove matches by reference here, so this takes out exactly the columns and rows
            // lines and leaves the three plain dimensions.
            RestrictionsMemberList.Remove(ColumnsLine);
            RestrictionsMemberList.Remove(RowsLine);

            // MessageText is get-only and can only be set in this constructor.
            MessageText = "restriction is not valid";
            OkButton = "Ok";
            CancelButton = "Cancel";
        }

        #endregion

        #region public properties for DataBinding

        /// <summary>
        /// dialog title binding
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// location label binding
        /// </summary>
        public string LocationLabel { get; private set; }

        /// <summary>
        /// restrictions label binding
        /// </summary>
        public string RestrictionsLabel { get; private set; }

        /// <summary>
        /// headercombobox label binding
        /// </summary>
        public string HeaderComboBoxLabel { get; private set; }

        /// <summary>
        /// headercombobox entry key-value pairs binding
        /// </summary>
        public Dictionary<string, string> HeaderComboBoxEntries { get; private set; }

        /// <summary>
        /// List of all selected dimensions, that were selected as parent dimension for the formula + list of all other Dims.
        /// </summary>
        public ObservableCollection<SingleDimensionMember> MemberList { get; private set; }

        /// <summary>
        /// Column Dimension in the Member List: 
        /// in a Formula Definition the member chooser component is not custommizable, comparing to TMC.
        /// Thats why, dims have to be hardcoded
        /// </summary>
        public SingleDimensionMember ColumnsLine { get; private set; }

        /// <summary>
        /// Row Dimension in the Member List: 
        /// in a Formula Definition the member chooser component is not custommizable, comparing to TMC.
        /// Thats why, dims have to be hardcoded
        /// </summary>
        public SingleDimensionMember RowsLine { get; private set; }

        /// <summary>
        /// List of all selected dimension members that restricts the formula, 
        /// this list includes all dims, without the ones selected as parent dimension for the formula
        /// </summary>
        public ObservableCollection<SingleDimensionMember> RestrictionsMemberList { get; private set; }

        /// <summary>
        /// Dimension list the formula depends upon
        /// </summary>
        public ObservableCollection<DropDownEntry> AvailableDimensions { get; private set; }

        /// <summary>
        /// Parent Dimension list for the formula
        /// </summary>
        public DropDownEntry SelectedDimension { get; set; }

        /// <summary>
        /// the value of the selected dimension characteristic
        /// </summary>
        public string SelectedDimensionMemberValue { get; private set; }

        /// <summary>
        /// the selected dimension characteristic
        /// </summary>
        public IQvCharacteristicMember SelectedDimensionCharacteristicMember { get; set; }

        /// <summary>
        /// Ok dialog button label binding
        /// </summary>
        public string OkButton { get; private set; }

        /// <summary>
        /// Cancel dialog button label binding
        /// </summary>
        public string CancelButton { get; private set; }

        /// <summary>
        /// Bindable ok button command
        /// </summary>
        public ICommand OkCommand { get; private set; }

        /// <summary>
        /// Bindable cancel button command
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Bindable command to show the value help for a formula component line
        /// </summary>
        public ICommand ShowValueHelpCommand { get; private set; }

        /// <summary>
        /// Bindable command to delete a formula component line
        /// </summary>
        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// Bindable command to add a formula component line
        /// </summary>
        public ICommand AddCommand { get; private set; }

        /// <summary>
        /// Bindable command for selection changed event of header combobox
        /// </summary>
        public ICommand HeaderComboBoxClosedCommand { get; private set; }

        /// <summary>
        /// Indicates if the complete dialog is in readOnly mode
        /// </summary>
        public bool ReadOnlyMode { get; set; }

        /// <summary>
        /// Indicates if the Dialog is in Edit or New Member mode
        /// </summary>
        public bool MemberEditMode { get; set; }

        /// <summary>
        /// Available options for displaying a dimension: as member or hierarchy
        /// </summary>
        public ObservableCollection<DropDownEntry> OptionDropDownSource { get; set; }

        /// <summary>
        /// Currently selected option of the dimension display
        /// </summary>
        public DropDownEntry OptionDropDownItem { get; set; }

        /// <summary>
        /// Command raised when the dimension display option changes; it is unassigned here and
        /// stays null.
        /// </summary>
        public ICommand OptionDropDownChangedCommand { get; set; }

        /// <summary>
        /// Command to be executed when the action of the dimension display changed
        /// </summary>
        public ICommand ActionChangedCommand { get; set; }

        /// <summary>
        /// Message shown when a restriction is not valid
        /// </summary>
        public string MessageText { get; }
        #endregion
    }
}
