/*
 * Extends the framework dialog so that, once the dialog has loaded, a DataContext implementing
 * ITraceableViewModel is activated for its next step execution.
 */
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace BiControls.Views.Dialogs
{
    public class BaseDialog : DrameVel.Cof.FrameworkExt.UI.Views.Dialogs.BaseDialog
    {
        protected override void OnDialogLoaded(object iSender, System.Windows.RoutedEventArgs iE)
        {
            base.OnDialogLoaded(iSender, iE);
            // The base load handling runs first, and any other DataContext is skipped.
            var traceableViewModel = this.DataContext as dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces.ITraceableViewModel;
            if (traceableViewModel != null)
                traceableViewModel.ActivateForNextStepExecution();
        }
    }
}
