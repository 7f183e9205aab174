using System.Windows.Input;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces
{
    /// <summary>
    /// A View model used by InputBox, MsgBox, RtfInfoDailog
    /// </summary>
    public interface IInfoDialogViewModel
    {
        string Title { get; set; }

        /// <summary>
        /// For InputBox and MsgBox string, for Info Dialog RTF
        /// </summary>
        string InfoText { get; set; }

        /// <summary>
        /// Visible only in Show Info Dialog
        /// </summary>
        string OkButtonText { get; }

        /// <summary>
        /// Text of the check box.
        /// </summary>
        string CheckBoxText { get; set; }

        /// <summary>
        /// Visible only in Show Info Dialog
        /// </summary>
        bool CheckBoxChecked { get; set; }

        /// <summary>
        /// Visible only in Show Info Dialog
        /// </summary>
        ICommand OkButtonCommand { get; }
    }
}
