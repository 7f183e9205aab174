/*
 * A fixed-order director: CreateTimeOutAction calls every builder step in one sequence, and
 * GetTimeOutAction passes on the result.
 */
using dramevel.ip.bi.pioneer.core.TimeoutActions.Builder;

namespace dramevel.ip.bi.pioneer.core.TimeoutActions
{
    public class TimeoutActionCreator
    {
        private readonly ITimeoutActionBuilder _builder;

        public TimeoutActionCreator(ITimeoutActionBuilder builder)
        {
            _builder = builder;
        }

        /// <summary>
        /// SetDueTime runs before SetCommand, so the timer is already armed while the command,
        /// repetition, application and check are still being set.
        /// </summary>
        public void CreateTimeOutAction()
        {
            _builder.SetName();
            _builder.SetDueTime();
            _builder.SetDialog();
            _builder.SetCommand();
            _builder.SetRepeatExecution();
            _builder.SetModelApplication();
            _builder.SetExecutionCheck();
        }
        /// <summary>
        /// Null when the builder chose an infinite due time.
        /// </summary>
        public TimeoutAction GetTimeOutAction()
        {
            return _builder.GetTimeOutAction();
        }
    }
}
