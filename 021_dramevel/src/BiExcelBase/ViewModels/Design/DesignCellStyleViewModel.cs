using System.Collections.ObjectModel;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.models;
using BiExcelBase.ViewModels.Interfaces;

namespace BiExcelBase.ViewModels.Design
{
    /// <summary>
    /// Viewmodel representing a cell style selection
    /// </summary>
    public class DesignCellStyleViewModel : ICellStyleViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DesignCellStyleViewModel()
        {
            // Design-time cell style selector with fixed labels and options; its commands stay
            // null.
            ContextShortText = "Context:";
            ScopeShortText = "Scope:";
            StyleShortText = "Style:";

            ContextLongText = "Context tooltip description";
            ScopeLongText = "Scope tooltip description";
            StyleLongText = "Style tooltip description";

            AddStyleButtonText = "Edit Style";
            AddStyleButtonImageId = "Dialogs_New_Cell_Style";

            // The sample rule starts with scope Scope B, which is one of the scopes in the list
            // below, so the combo box can show it as selected.
            CellStyleRule = new CellStyleRule("my context", "Scope B");
            ObservableScopes = new ObservableCollection<string>
            {
                "Scope A",
                "Scope B",
                "Scope C"
            };

            ObservableStyles = new ObservableCollection<string>
            {
                "Good", "Bad", "Fab"
            };

            // The style value Fab must match an entry in ObservableStyles or the combo box shows
            // no selection.
            CellStyleRule.Value = "Fab";
            // Not editable, so the preview shows the read-only state of the control.
            IsEditable = false;
        }

        #region properties

        /// <summary>
        /// Short text of the context label
        /// </summary>
        public string ContextShortText { get; private set; }

        /// <summary>
        /// Short text of the scope label
        /// </summary>
        public string ScopeShortText { get; private set; }

        /// <summary>
        /// Short text of the style label
        /// </summary>
        public string StyleShortText { get; private set; }

        /// <summary>
        /// Tooltip of the context label
        /// </summary>
        public string ContextLongText { get; private set; }

        /// <summary>
        /// Tooltip of the scope label
        /// </summary>
        public string ScopeLongText { get; private set; }

        /// <summary>
        /// Tooltip of the style label
        /// </summary>
        public string StyleLongText { get; private set; }

        /// <summary>
        /// Text of the add button
        /// </summary>
        public string AddStyleButtonText { get; private set; }

        /// <summary>
        /// Image id of the add button
        /// </summary>
        public string AddStyleButtonImageId { get; private set; }

        /// <summary>
        /// Context object containing all data for the cell style params
        /// </summary>
        public CellStyleRule CellStyleRule { get; private set; }

        /// <summary>
        /// Available scopes for the combo box
        /// </summary>
        public ObservableCollection<string> ObservableScopes { get; private set; }
        
        /// <summary>
        /// Available styles for the combo box
        /// </summary>
        public ObservableCollection<string> ObservableStyles { get; private set; }

        /// <summary>
        /// Indicates if the control can be edited or not
        /// </summary>
        public bool IsEditable { get; private set; }

        /// <summary>
        /// Command which is executes when the scope string changed in the combo box
        /// </summary>
        public ICommand ScopeChangedCommand{ get; private set; }

        /// <summary>
        /// Command which is executed when the style string changed in the combo box
        /// </summary>
        public ICommand StyleChangedCommand { get; private set; }

        /// <summary>
        /// Command which is executed when the add button is clicked
        /// </summary>
        public ICommand AddStyleCommand { get; private set; }
        #endregion
    }
}
