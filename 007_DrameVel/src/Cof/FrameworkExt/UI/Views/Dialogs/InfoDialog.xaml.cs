using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    public partial class InfoDialog
    {
        #region Constructor
        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="infoText">the text that will be display in the dialog's textBox</param>
        /// <param name="title">the dialog title</param>
        /// <param name="checkBoxText">the text of the dialog's check box</param>
        /// <param name="checkBoxChecked">the initial state of the dialog's check box</param>
        public InfoDialog(string infoText, string title = null, string checkBoxText = null, bool checkBoxChecked = false)
        {
            InitializeComponent();
            
            // Settings apply only if the XAML supplies an IInfoDialogViewModel.
            if (DataContext is IInfoDialogViewModel dc)
            {
                dc.InfoText = infoText;
                // A null title falls back to the localized "Analysis" text. An empty string is
                // kept as it is.
                dc.Title = title ?? LocalisationGlobals.CofTexts.GetLocalizedText("tit.Analysis", "Analysis");
                dc.CheckBoxText = checkBoxText;
                dc.CheckBoxChecked = checkBoxChecked;
            }
        }
        #endregion Constructor
    }
}
