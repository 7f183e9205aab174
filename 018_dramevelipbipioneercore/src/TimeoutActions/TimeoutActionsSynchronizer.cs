/*
 * A process-wide singleton that keeps every constructed timeout action and decides whether any of
 * them may run. Execution is refused while the main command processor is executing or any
 * registered action is Running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.TimeoutActions
{
    public sealed class TimeoutActionsSynchronizer : ITimeoutActionsSynchronizer, IDisposable
    {
        public static TimeoutActionsSynchronizer Instance { get; } = new TimeoutActionsSynchronizer();

        private readonly List<TimeoutAction> _timeOutActionsList = new List<TimeoutAction>();

        private TimeoutActionsSynchronizer()
        {
        }

        public void Dispose()
        {
            // The loop works on a copy because each Dispose call deregisters the action and
            // removes it from the list.
            foreach (TimeoutAction timeoutAction in _timeOutActionsList.ToList())
            {
                timeoutAction.Dispose();
            }
            _timeOutActionsList.Clear();
        }
       
        public void RegisterTimeoutAction(TimeoutAction timeoutAction)
        {
            _timeOutActionsList.Add(timeoutAction);
        }

        public void DeregisterTimeoutAction(TimeoutAction timeoutAction)
        {
            _timeOutActionsList.Remove(timeoutAction);
        }

        public bool IsExecutionAllowed()
        {
            if (CrSession.Instance.CommandManager?.MainCommandProcessor != null && CrSession.Instance.CommandManager.MainCommandProcessor.IsExecutingCommand)
            {
                return false;
            }
            // With no registered actions, All returns true, so only the main command processor can
            // block execution.
            return _timeOutActionsList.All(x => x.Status != TimeoutAction.StatusTypes.Running);
        }
    }
}
