/*
 * Lets the user pick a document store application for the query of the data provider in the
 * current context, then assigns that application to the query. Execution shows a dialog backed by
 * a view model for the query view. If the dialog is confirmed, it fetches the document application
 * manager service and the workbook model application. It then settles any unsaved comments,
 * performs the assignment, and restarts the data provider. Each missing object or cancellation
 * returns false before any assignment is made.
 */
using BiExcelBase.controls.StructurePane.DocumentServiceDialog;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.controls.structurepane;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands;

/// <summary>
/// Command to save one or more document apps for one or more queries and invalidate meta data.
/// </summary>
[Serializable]
public class EaCommandChangeDocumentApplication : EaCommandBWDocumentBase
{
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iCommandProcessor"></param>
    public EaCommandChangeDocumentApplication(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    { }

    /// <summary>
    /// Initialize the command
    /// </summary>
    protected override void Init()
    {
        // The localized text falls back to the English default when no translation exists.
        string localizedMenuTextName = CoLanguageOptions.GetLocalizedText("btn.DocAppF4", "Show Document Store Value Help");
        Init("dramevel.ip.bi.pioneer.excel.commands.docAppF4", -1, localizedMenuTextName);
    }

    /// <summary>
    /// Initialize the command
    /// </summary>
    /// <param name="iName">The tag for identification purpose.</param>
    /// <param name="iIconId">The icon's id.</param>
    /// <param name="iText">The text which shall be displayed to the user.</param>
    protected override void Init(string iName, int iIconId, string iText)
    {
        // Calls base initialization before setting the flags, so these values override any
        // defaults set by the base. The command has no undo support.
        base.Init(iName, iIconId, iText);
        IsContextDependent = true;
        IsChanging = true;
        IsUndoable = false;
        Visible = true;
        VisibleInContextMenu = false;
        IsSyncComments = true;
    }

    /// <summary>
    /// Shows the document store value help and assigns the selected document application to the query.
    /// </summary>
    /// <returns>True if command was executed successfully, false otherwise</returns>
    protected override bool ExecuteCommand()
    {
        // Stops here before any dialog is shown if the context does not allow execution.
        if (!CanExecute(CommandContext))
        {
            return false;
        }
        // The using block disposes the dialog on every return path below.
        using (DocumentServiceDialog docAppDlg = new DocumentServiceDialog())
        {
            var iDataProvider = TryGetDataProvider(CommandContext);
            if (iDataProvider == null)
            {
                return false;
            }

            var queryView = iDataProvider.CrQueryView;
            if (queryView == null)
            {
                return false;
            }

            // The view model wraps the query view. Its SelectedDocumentApplication is read after
            // the dialog closes.
            DocumentServiceDialogViewModel docAppVm = new DocumentServiceDialogViewModel(queryView);
            docAppDlg.DataContext = docAppVm;

            docAppDlg.ShowDialog();

            // DialogResult is nullable, so both false and null count as cancellation.
            if (docAppDlg.DialogResult != true)
            {
                return false;
            }

            // If no service is available, nothing is assigned even though the user has already
            // chosen.
            IDocumentApplicationManagerService docAppService = GetDocumentApplicationManagerService(queryView);
            if (docAppService == null)
                return false;

            EaModelWbApplication modelApplication = TryGetModelApplication(CommandContext);
            if (modelApplication == null)
                return false;
            // Pending comments for this data provider's system are handled before the assignment
            // and restart, so the user can save, reset or cancel first.
            if (modelApplication.HasChangedComments(iDataProvider.DataSourceInfo.SystemInfo))
            {
                string dialogMessage = CoLanguageOptions.GetLocalizedText(
                    "msg.UnsavedComments",
                    "Comments not saved. Do you want to save all comments?");
                string dialogSaveButtonMessage = CoLanguageOptions.GetLocalizedText("btn.Save", "Save");
                string dialogResetButtonMessage = CoLanguageOptions.GetLocalizedText("btn.Reset", "Reset");
                IShowClosingDialog showClosingDesignerDialog = EaSession.Instance.ShowClosingDialog;

                showClosingDesignerDialog.Show(dialogMessage,
                    dialogSaveButtonMessage,
                    dialogResetButtonMessage,
                    true);
                // Cancelling here aborts the command with no assignment.
                if (showClosingDesignerDialog.IsCancelSelected())
                    return false;
                // Save stores the comments. The close choice, labelled Reset, discards them. Any
                // other result continues without touching the comments.
                if (showClosingDesignerDialog.IsSaveSelected())
                    SaveComments(CommandContext);
                else if (showClosingDesignerDialog.IsCloseSelected())
                    ResetComments(CommandContext, iDataProvider);
            }
            // Assigns the selected application to the underlying query view. The following call
            // restarts only the data provider whose key is listed.
            docAppService.assignDocumentApplication(iDataProvider.CrQueryView.QueryView, docAppVm.SelectedDocumentApplication.BicsDocumentApplication);
            // Invalidate connection and meta data
            ModelApplicationExtensions.RestartDps(EaSession.Instance.ActiveWbApplication, new System.Collections.Generic.List<string> { iDataProvider.Key.StringValue });

        }
        // Reached only after both the assignment and the restart have been carried out.
        return true;
    }
}
