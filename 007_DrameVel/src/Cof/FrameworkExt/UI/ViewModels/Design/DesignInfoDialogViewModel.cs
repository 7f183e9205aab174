/*
 * Supplies fixed sample texts for an info dialog: a title, a message, an OK label and a "Do not
 * show again" check box label. Its settable properties raise no change notifications.
 */
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels.Design
{
    public class DesignInfoDialogViewModel: IInfoDialogViewModel
    {
        public string Title { get; set; }
        public string InfoText { get; set; }

        public string OkButtonText { get; }
        public ICommand OkButtonCommand { get; }

        public string CheckBoxText { get; set; }
        public bool CheckBoxChecked { get; set; }

        public DesignInfoDialogViewModel()
        {
            Title = "Analysis";
            InfoText = "This is an info message.";
            OkButtonText = "Ok";
            CheckBoxText = "Do not show again";
        }
    }
}
