/*
 * Shows the variable prompt dialog for a model application and data provider, then submits the
 * entered variables if the user confirms. State variables are synchronized before the dialog
 * opens, and the prompt visibility state is read from and written back to the model application.
 * Time spent at the dialog is recorded as a statistic event and, when available, a profiling
 * scope. The last dialog result stays in a field until ResetLastDialogResult sets it to None.
 */
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.Configuration;
using BiControls.VariablePrompt.ViewModels;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.ui;

namespace dramevel.ip.bi.pioneer.controls.uiservices
{
    public class CnVariableProcessService : IVariableProcessing
    {
        /// <summary>
        /// Holds OK or Cancel from the most recently shown prompt. It is not touched when the
        /// prompt cannot be shown, so the earlier value survives that early return.
        /// </summary>
        private DialogResult mLastDialogResult;

        public DialogResult LastDialogResult
        {
            get { return mLastDialogResult; }
        }

        public void ResetLastDialogResult()
        {
            mLastDialogResult = DialogResult.None;
        }

        /// <summary>
        /// Returns false without showing anything when the container reports that no variable
        /// screen is possible, and false on cancel; on OK it returns the result of SubmitVariables.
        /// </summary>
        public bool LaunchVariablePrompt(CrModelApplication modelApp, ICrDataProvider dataProvider)
        {
            bool submitResult = false;

            if (!modelApp.VariableContainer.VariableScreenPossible())
            {
                return false;
            }

            modelApp.VariableContainer.SynchronizeStateVariables(dataProvider);
            ICoStatisticEvent watch;
            using (var promptsDialog = new PromptsDialog())
            using (var promptsViewModel = new PromptsViewModel(modelApp.VariableContainer, dataProvider, new DevOnlyConfiguration()))
            {
                promptsDialog.DataContext = promptsViewModel;

                promptsViewModel.DialogWindow = promptsDialog;
                promptsViewModel.SetPromptsVisibility(modelApp.PromptsDialogState);

                watch = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Variables prompt", true);
                // The null-conditional chain gives null when there is no application or profiling
                // service, and a using statement on null simply skips disposal.
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show Variable Prompt"))
                {
                    // ShowDialog returns a nullable bool, and only true maps to OK, so false and
                    // null both become Cancel.
                    mLastDialogResult = promptsDialog.ShowDialog() == true ? DialogResult.OK : DialogResult.Cancel;
                }

                // Read back before the view model is disposed, so the user's visibility choices
                // carry over to the next prompt.
                modelApp.PromptsDialogState = promptsViewModel.GetPromptsVisibility();
            }

            CnSession.Instance.StatisticAdaptor.EndEvent(null, watch);

            CnSession.Instance.CheckThrowStoredException();

            if (mLastDialogResult == DialogResult.OK)
            {
                // Discard all new lines in data provider as they would block context switches and other update commands.
                modelApp.DataProviderManager.DiscardNewLines();
                submitResult = modelApp.VariableContainer.SubmitVariables(dataProvider);
            }

            return submitResult;
        }
    }
}
