using System;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.utils;
using BiControls.Models;
using BiExcelBase.ViewModels.Interfaces;

namespace BiExcelBase.ViewModels.Design
{
    /// <summary>
    /// Viewmodel which provides bindings for the view representing a line extent view
    /// </summary>
	internal class DesignLineExtentViewModel : ILineExtentViewModel
	{
        /// <summary>
	    /// Constructor
	    /// </summary>
        public DesignLineExtentViewModel()
        {
            AutoFitLabel = "Auto fit";
            FixedToLabel = "Fix <RULENAME> to:";
            Headline = "Cell Size";

            // The fixed-value option is selected so the number box shows its sample value.
            IsValueFixed = true;
            MinInputValue = 0;
            // With a limit of 93 and a length of 2, every allowed value fits in two digits, from 0
            // through 93.
            MaxInputValue = 93;
            MaxInputLength = 2;
            // The sample value 37 lies inside the range 0 to 93, so the preview shows a valid
            // entry.
            InputValue = 37;
            EditSizeText = "Edit Size";
        }

	    /// <summary>
        /// Auto fit radiobutton option (String, not cached, since the text is upper cased after)
        /// </summary>
	    public string AutoFitLabel { get; private set; }

        /// <summary>
        /// Fix to value radiobutton option (String, not cached, since the text is replaced after)
        /// </summary>
        public string FixedToLabel { get; private set; }

        /// <summary>
        /// Indicates if the fix to value radiobutton option is selected
        /// </summary>
	    public bool IsValueFixed { get; set; }

        /// <summary>
        /// Minimum allowed input value
        /// </summary>
	    public int MinInputValue { get; private set; }

        /// <summary>
        /// Maximum allowed input value
        /// </summary>
	    public int MaxInputValue { get; private set; }

        /// <summary>
        /// Maximum allowed input length
        /// </summary>
	    public int MaxInputLength { get; private set; }

        /// <summary>
        /// Text of the number textbox
        /// </summary>
        public int? InputValue { get; set; }

        /// <summary>
        /// Viewmodel instance of the line extent rule
        /// </summary>
	    public LineExtentRule LineExtentRule { get; private set; }

        /// <summary>
        /// Command which fires if the text of the number textbox changed
        /// </summary>
        public ICommand InputValueChangedCommand { get; private set; }

        /// <summary>
        /// Command which fires if the user requests the value help textbox
        /// </summary>
        public ICommand ShowDialogCommand { get; private set; }

        /// <summary>
        /// Command which fires if the user changes the state of the auto fit radio button
        /// </summary>
        public ICommand SelectionChangedCommand { get; private set; }

        /// <summary>
        /// Label of the line extent
        /// </summary>
        public string Headline { get; private set; }

        /// <summary>
        /// Text for the edit size control; it is get-only and set only in the constructor.
        /// </summary>
        public string EditSizeText { get; }
    }
}
