/*
 * Declares a copy version dialog: title, button and field labels, the category list and current
 * choice, the resulting DialogResult, and OK, cancel and close commands.
 */
using System.Collections.Generic;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface ISacCopyVersionDialogViewModel
    {
        // Texts
        string DialogTitle { get; }
        string OkButtonText { get; }
        string CancelButtonText { get; }
        string VersionDescriptionText { get; }
        string VersionDescriptionLabel { get; }
        string CategoryLabel { get; }

        // Data
        List<CrModelCategories>  AvailableCategories { get; }
        /// <summary>
        /// Nullable, so no category may be chosen yet.
        /// </summary>
        CrModelCategories? SelectedCategory { get; set; }
        /// <summary>
        /// bool? allows a third, undecided state besides true and false.
        /// </summary>
        bool? DialogResult { get; }

        // Commands
        ICommand OkCommand { get; }
        ICommand CancelCommand { get; }
        ICommand CloseCommand { get; }
    }
}
