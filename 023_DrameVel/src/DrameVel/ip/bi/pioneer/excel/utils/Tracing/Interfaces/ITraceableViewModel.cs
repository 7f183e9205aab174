/*
 * Combines receiving a CnTraceableDialogService with command-enabled dialog behaviour, and adds a
 * hook that prepares for the next step's execution.
 */
using dramevel.ip.bi.pioneer.controls.commands;

namespace dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces
{
    public interface ITraceableDialogServiceUser
    {
        void SetTraceableDialogService(CnTraceableDialogService service);
    }

    public interface ITraceableViewModel : ITraceableDialogServiceUser, ICnCommandEnabledDialog
    {
        void ActivateForNextStepExecution();
    }
}
