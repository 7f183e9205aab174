using System.Collections.Generic;
using System.Windows.Input;
using BiControls.ViewModels.Models;

namespace BiControls.ViewModels.Interfaces
{
    /// <summary>
    /// Interface for the view model for a dialog that informs the user that connections are about to be migrated to a different connection type (BAE -> INA)
    /// </summary>
    public interface IBaeInaMigrationViewModel
    {
        /// <summary>
        /// Gets the title for this migration dialog
        /// </summary>
        string DialogTitle { get; }

        /// <summary>
        /// Gets the explanation text of this migration dialog (as to why the migration is being done, and what the end result will be)
        /// </summary>
        string ExplanationText { get; }

        /// <summary>
        /// Gets the ODBC connection host of this migration dialog
        /// </summary>
        string ODBC_System_Header { get; }

        /// <summary>
        /// Gets the ODBC connection url of this migration dialog
        /// </summary>
        string ODBC_Url_Header { get; }

        /// <summary>
        /// Gets the INA connection host of this migration dialog
        /// </summary>
        string HTTP_System_Header { get; }

        /// <summary>
        /// Gets the OK button text of this migration dialog
        /// </summary>
        string OkButtonText { get; }

        /// <summary>
        /// Gets the cancel button text of this migration dialog
        /// </summary>
        string CancelButtonText { get; }

        /// <summary>
        /// Gets the migration entities of this migration dialog (i.e. the target connection parameters for each migration)
        /// </summary>
        List<BaeInaMigrationEntity> MigrationEntities { get; }

        /// <summary>
        /// Gets the command for closing the dialog
        /// </summary>
        ICommand CloseCommand { get; }

        /// <summary>
        /// Gets the command for OK'ing the dialog (i.e. agreeing to perform the migration)
        /// </summary>
        ICommand OkCommand { get; }

        /// <summary>
        /// Gets the command for Cancel'ing the dialog (i.e. not wanting to perform the migration now)
        /// </summary>
        ICommand CancelCommand { get; }

        /// <summary>
        /// Gets the command for creating a new HTTP connection
        /// </summary>
        ICommand CreateNewConnectionCommand { get; }

        /// <summary>
        /// Gets the command for selecting a HTTP connection for any one particular migration
        /// </summary>
        ICommand HttpConnectionSelectedCommand { get; }
    }
}
