using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.services;

namespace BiControls.Connections
    {
    /// <summary>
    /// Dialog to analyze and migrate existing Analysis Views with 
    /// ODBC connections to the new HTTP connections.
    /// </summary>
    public partial class CnAnalysisViewMigrationDialog : BaseDialog
        {
        private CrAnalysisViewMigration mMigrationService;
        private ICrPQuerytInfoObjectWrap mAnalysisView;
        private CrPQueryConnection mPQueryConnection;
        private ICrOlapConnectionInfoObjectWrap mSelectedOdbcConnection;
        private AnalysisViewModel mSelectedAnalysisView;

        public event CrAnalysisViewMigration.LogHandler LogEvent;

        /// <summary>
        /// Main constructor for the dialog: Fills the dialog with data and setups the SetTexts().
        /// </summary>
        /// <param name="iModel">Model with the methods and data for the dialog.</param>
        public CnAnalysisViewMigrationDialog(Object iModel) : base()
            {
            DataContext = iModel;
            // The dialog's own LogEvent and the service's LogEvent both feed the same handler, so
            // every message from either side lands in the console and the application log through
            // one path.
            LogEvent += mMigrationService_LogEvent;
            // The model must be a CrAnalysisViewMigration; any other object throws here, before
            // InitializeComponent, so no controls exist yet.
            mMigrationService = (CrAnalysisViewMigration)iModel;
            InitializeComponent();
            // Subscribed after InitializeComponent because the handler writes to ConsoleBlock,
            // which is null until the XAML is loaded.
            mMigrationService.LogEvent += mMigrationService_LogEvent;

            SetTexts();
            }
        /// <summary>
        /// Sets the texts of the dialog via function GetLocalizedText()
        /// </summary>
        private void SetTexts()
            {
            Title = CoLanguageOptions.GetLocalizedText("tit.avmigration.DiaTitle", "Analysis View Migration");

            ExplanationText.Text = CoLanguageOptions.GetLocalizedText("msl.avmigration.DlgExplanation",
                "Analysis Views created by Analysis Office 1.4 containing SAP HANA ODBC data sources\r\n" +
                "can't be opened in Analysis Office 2.x.\r\n" +
                "Therefore a migration of these views is necessary.\r\n" +
                "Already migrated Analysis Views can't be opened in Analysis Office 1.4 anymore.\r\n" +
                "\r\n" +
                "For more details, see SAP note 2302637.");

            OdbcConnectionLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.OdbcConn", "HANA ODBC Connection");
            AnalysisViewsLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.AnalysisViews", "Analysis Views");
            HttpConnectionLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.HttpConn", "HANA HTTP Connection");
            MigrationResultLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.MigResult", "Migration Result"); ;
            LogOutputBoxLabel.Header = CoLanguageOptions.GetLocalizedText("lbl.avmigration.LogOutput", "Log Output");
            CloseButton.Content = CoLanguageOptions.GetLocalizedText("btn.Close", "Close");
            ResultTextLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.MigNotStarted", "Not started"); ;
            MigrateButton.Content = CoLanguageOptions.GetLocalizedText("btn.avmigration.Migrate", "Migrate");

            }

        /// <summary>
        /// Reads the selected Analysis View and disables the
        /// HTTP-connection selection if not possible
        /// </summary>
        /// <param name="cuid">cuid of the Analysis View</param>
        private void ReadAnalysisView(String cuid)
            {
            using (new ShowWaitCursor())
                {
                // Returns null when the view cannot be read; the HTTP box is then disabled so no
                // target can be picked for an unreadable view.
                mAnalysisView = mMigrationService.GetAnalysisViewInfoObject(cuid);
                HttpConnBox.IsEnabled = (mAnalysisView != null);

                if (mAnalysisView == null)
                    LogEvent(@"------------------------------", CrAnalysisViewMigration.LogMessageLevel.Info);
                }
            }

        /// <summary>
        /// Selected HTTP-connection shown in migration console
        /// </summary>
        private void onHttpConnectionSelected(object sender, SelectionChangedEventArgs e)
            {
            mPQueryConnection = HttpConnBox.SelectedItem as CrPQueryConnection;
            AnalysisViewBox.IsEnabled = (mPQueryConnection != null);
            if (mPQueryConnection != null)
                LogEvent("HTTP Connection '" + mPQueryConnection.Server + "' selected", CrAnalysisViewMigration.LogMessageLevel.Info);
            }

        /// <summary>
        /// On migrate button click: reads the selected analysis view via ReadAnalysisView() if needed, migrates it and
        /// updates the visual output accordingly. Migrated views are removed from the AnalysisViewsUsingConnection list.
        /// </summary>
        private void onMigrateButtonClick(object sender, RoutedEventArgs e)
            {
            // The view object is loaded lazily on the first click and cached in mAnalysisView; a
            // failed migration keeps it, so a retry reuses the same object without reading again.
            if (mAnalysisView == null && mSelectedAnalysisView != null)
                {
                ReadAnalysisView(mSelectedAnalysisView.Key);
                }

            // Migrate AnalysisView
            if (mAnalysisView != null)
                {
                using (new ShowWaitCursor())
                    {
                    ResultTextLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.MigInProgess", "In progress");
                    ResultTextLabel.FontWeight = FontWeights.Bold;

                    // mPQueryConnection may still be null here if the HTTP selection was cleared
                    // after the view was chosen; the service receives it as is.
                    if (mMigrationService.MigrateAnalysisView(mAnalysisView, mPQueryConnection))
                        {
                        ResultTextLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.MigSuccess", "Finished successfully");
                        ResultTextLabel.Foreground = Brushes.Green;
                        LogEvent("Migration finished successfully", CrAnalysisViewMigration.LogMessageLevel.Success);

                        // Removing the migrated view from the bound list drops it from
                        // AnalysisViewBox, which raises onAnalysisViewSelected with a null item
                        // and disables the Migrate button.
                        mMigrationService.AnalysisViewsUsingConnection.Remove(mSelectedAnalysisView);
                        AnalysisViewBox.Focus();
                        // Both fields are cleared so the next click cannot migrate the same view a
                        // second time.
                        mAnalysisView = null;
                        mSelectedAnalysisView = null;
                        }
                    else
                        {
                        ResultTextLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.avmigration.MigFailure", "Failed");
                        ResultTextLabel.Foreground = Brushes.DarkRed;
                        LogEvent("Migration failed", CrAnalysisViewMigration.LogMessageLevel.Error);
                        }

                    // Separator line closes each migration run in the console, on success and
                    // failure alike.
                    LogEvent(@"------------------------------", CrAnalysisViewMigration.LogMessageLevel.Info);
                    }
                }
            }

        /// <summary>
        /// Event handler to be able to output the log messages of the migration run in the console
        /// </summary>
        /// <param name="iMessage">Text message of the log entry</param>
        private void mMigrationService_LogEvent(string iMessage, CrAnalysisViewMigration.LogMessageLevel iLevel)
            {
            // Build message
            ConsoleBlock.Text += iMessage + '\n';
            ConsoleBlock.ScrollToEnd();

            // ERROR maps to the ERROR severity; INFO and SUCCESS both go to DEBUG. Any other level
            // is shown in the console only and not written to the application log.
            if (iLevel == CrAnalysisViewMigration.LogMessageLevel.Error)
                {
                CoLogger.Write(iMessage, CoLogger.Severity.Error);
                }
            else if (iLevel == CrAnalysisViewMigration.LogMessageLevel.Info)
                {
                CoLogger.Write(iMessage, CoLogger.Severity.Verbose);
                }
            if (iLevel == CrAnalysisViewMigration.LogMessageLevel.Success)
                {
                CoLogger.Write(iMessage, CoLogger.Severity.Verbose);
                }
            }

        /// <summary>
        /// Callback function to handle the select of an Analysis View.
        /// If an connection and an Analysis View is selected, this information
        /// is shown in the migration console.
        /// </summary>
        private void onAnalysisViewSelected(object sender, SelectionChangedEventArgs e)
            {
            // Any change of the selection drops the cached view object, so the next click reads
            // the newly selected view instead of migrating a stale one.
            mSelectedAnalysisView = AnalysisViewBox.SelectedItem as AnalysisViewModel;
            mAnalysisView = null;
            MigrateButton.IsEnabled = (mSelectedAnalysisView != null);

            if (mSelectedAnalysisView != null)
                LogEvent("Analysis View '" + mSelectedAnalysisView.Label + "' selected (CUID: " + mSelectedAnalysisView.Key + ")", CrAnalysisViewMigration.LogMessageLevel.Info);
            else
                mAnalysisView = null;
            }

        /// <summary>
        /// OdbcConnection was selected and
        /// Analysis View search is triggered on selection
        /// </summary>
        private void onOdbcConnectionSelected(object sender, SelectionChangedEventArgs e)
            {
            mSelectedOdbcConnection = OdbcConnBox.SelectedItem as ICrOlapConnectionInfoObjectWrap;
            // Enables only the HTTP box; the view box stays disabled until an HTTP connection is
            // chosen, enforcing the ODBC, then HTTP, then view order.
            HttpConnBox.IsEnabled = (mSelectedOdbcConnection != null);

            if (mSelectedOdbcConnection != null)
                {
                // The cast to ICrInfoObjectWrap is needed to reach Name, which the OLAP connection
                // interface does not expose directly.
                LogEvent("ODBC Connection '" + ((ICrInfoObjectWrap)mSelectedOdbcConnection).Name + "' selected", CrAnalysisViewMigration.LogMessageLevel.Info);

                using (new ShowWaitCursor())
                    {
                    FillAnalysisViewBox();
                    }
                }
            }

        /// <summary>
        /// Searches the Analysis Views having the selected connection in use.
        /// </summary>
        private void FillAnalysisViewBox()
            {
            // Refills AnalysisViewsUsingConnection on the service, which the view box is bound to;
            // the caller already shows a wait cursor, and the nested scope restores it correctly.
            using (new ShowWaitCursor())
                mMigrationService.SearchAnalysisViewsUsingODBCConnection(mSelectedOdbcConnection);
            }

        private void onCloseButtonClick(object sender, RoutedEventArgs e)
            {
            // Always reports true, whether or not any view was migrated.
            this.DialogResult = true;
            this.Close();
            }

        }

    /// <summary>
    /// Class to handle the cursor and give the user some feedback
    /// </summary>
    public class ShowWaitCursor : IDisposable
        {
        /// <summary>
        /// Restores whatever override was active before, so nested ShowWaitCursor scopes unwind
        /// correctly; disposing in reverse order of creation is required or an outer scope's cursor
        /// is lost.
        /// </summary>
        private Cursor mPreviousCursor;
        public ShowWaitCursor()
            {
            mPreviousCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
            }

        public void Dispose()
            {
            Mouse.OverrideCursor = mPreviousCursor;
            }
        }
    }
