/*
 * Registers and deregisters TimeoutAction objects, and answers IsExecutionAllowed.
 */
namespace dramevel.ip.bi.pioneer.core.TimeoutActions {
    public interface ITimeoutActionsSynchronizer {
        void RegisterTimeoutAction(TimeoutAction timeoutAction);
        void DeregisterTimeoutAction(TimeoutAction timeoutAction);
        bool IsExecutionAllowed();
    }
}
