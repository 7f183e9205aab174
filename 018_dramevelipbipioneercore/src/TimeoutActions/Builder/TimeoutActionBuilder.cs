/*
 * An abstract builder that fills in one TimeoutAction, created and registered with the shared
 * synchronizer as soon as the builder exists. Subclasses supply the name, command, dialog and due
 * time. The base class gives overridable defaults for repetition, model application and execution
 * check. Setting a due time goes through the action's DueTime setter, which re-arms or stops the
 * action's timer, so the action is live from that call on. GetTimeOutAction hands out the action
 * only when its due time is not the infinite marker.
 */
using System;
using dramevel.ip.bi.pioneer.core.models;


namespace dramevel.ip.bi.pioneer.core.TimeoutActions.Builder
{
    public abstract class TimeoutActionBuilder : ITimeoutActionBuilder
    {
        protected enum TimeSpanSpecifier
        {
            FromDays,
            FromHours,
            FromMilliseconds,
            FromMinutes,
            FromSeconds
        }

        /// <summary>
        /// Built during field initialization, so the action is already registered with the
        /// synchronizer before the constructor body or any Set call runs.
        /// </summary>
        protected readonly TimeoutAction _timeoutAction = new TimeoutAction(TimeoutActionsSynchronizer.Instance);
        protected CrModelApplication _modelApplication;
        #region Public Methods
        protected TimeoutActionBuilder(CrModelApplication iModelApplication)
        {
            _modelApplication = iModelApplication;
        }
        /// <summary>
        /// Returns null only for the infinite marker; an action whose due time was never set keeps
        /// the default zero TimeSpan and is still returned.
        /// </summary>
        public TimeoutAction GetTimeOutAction()
        {
            if (_timeoutAction.DueTime.Equals(TimeoutAction.TimeSpanInfinite))
                return null;
            return _timeoutAction;
        }
        public abstract void SetName();
        public abstract void SetCommand();
        public abstract void SetDialog();
        public abstract void SetDueTime();
        
        /// <summary>
        /// A value of -1 means infinite for every specifier, so (-1, FromDays) and (-1,
        /// FromSeconds) both store TimeSpanInfinite and stop the timer. Otherwise, for example, (5,
        /// FromMinutes) stores 00:05:00 and starts a five-minute countdown. A specifier not covered
        /// by the switch leaves DueTime unchanged.
        /// </summary>
        protected void SetDueTime(int iValue, TimeSpanSpecifier iTimeSpanSpecifier)
        {
            if (iValue == -1)
            {
                _timeoutAction.DueTime = TimeoutAction.TimeSpanInfinite;
                return;
            }

            switch (iTimeSpanSpecifier)
            {
                case TimeSpanSpecifier.FromDays:
                    _timeoutAction.DueTime = TimeSpan.FromDays(iValue);
                    break;
                case TimeSpanSpecifier.FromHours:
                    _timeoutAction.DueTime = TimeSpan.FromHours(iValue);
                    break;
                case TimeSpanSpecifier.FromMilliseconds:
                    _timeoutAction.DueTime = TimeSpan.FromMilliseconds(iValue);
                    break;
                case TimeSpanSpecifier.FromMinutes:
                    _timeoutAction.DueTime = TimeSpan.FromMinutes(iValue);
                    break;
                case TimeSpanSpecifier.FromSeconds:
                    _timeoutAction.DueTime = TimeSpan.FromSeconds(iValue);
                    break;
            }
        }
        public virtual void SetRepeatExecution()
        {
            _timeoutAction.RepeatExecution = true;
        }
        public virtual void SetModelApplication()
        {
            _timeoutAction.ModelApplication = _modelApplication;
        }
        
        /// <summary>
        /// The default check always allows execution, so only the command state and the
        /// synchronizer can block the action.
        /// </summary>
        public virtual void SetExecutionCheck()
        {
            _timeoutAction.ExecutionCheck = () => { return true; };
        }
        #endregion
    }
}
