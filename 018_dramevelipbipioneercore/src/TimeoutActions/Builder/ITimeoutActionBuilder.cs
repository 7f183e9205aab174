/*
 * Builder whose step methods take no arguments and set one part each, after which GetTimeOutAction
 * returns the assembled TimeoutAction.
 */
namespace dramevel.ip.bi.pioneer.core.TimeoutActions.Builder
{
    public interface ITimeoutActionBuilder
    {
        void SetName();
        void SetDueTime();
        void SetDialog();
        void SetCommand();
        void SetModelApplication();
        void SetExecutionCheck();
        void SetRepeatExecution();
        TimeoutAction GetTimeOutAction();
    }
}
