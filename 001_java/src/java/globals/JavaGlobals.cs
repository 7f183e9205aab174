/*
 * Gives the process one shared JavaGlobals object through Instance, created on first access.
 * Callers bracket work with StartProfilingEvent and EndProfilingEvent, which raise
 * ExecutionStarting and ExecutionEnded with the message and event type; when no handler is
 * attached, nothing is raised. RunCancelableAction runs a function through the cancelable action
 * last registered, or calls it directly when none is registered.
 */
using System;

namespace java.globals
{
    public class JavaGlobals
    {
        private static JavaGlobals _instance;
        private ICancelableAction _cancelableAction;

        #region Singleton Members
        private JavaGlobals()
        {
        }

        public static JavaGlobals Instance
        {
            get
            {
                // Creates the instance on the first read and returns that same one afterwards.
                return _instance ?? (_instance = new JavaGlobals());
            }
        }
        #endregion

        public void StartProfilingEvent(string message, ProfilingEventType eventType)
        {
            ExecutionStarting?.Invoke(this, new JavaProfilingEventArgs(message, eventType));
        }
        public void EndProfilingEvent(string message, ProfilingEventType eventType)
        {
            ExecutionEnded?.Invoke(this, new JavaProfilingEventArgs(message, eventType));
        }

        public event EventHandler<JavaProfilingEventArgs> ExecutionStarting;
        public event EventHandler<JavaProfilingEventArgs> ExecutionEnded;

        public void RegisterCancelableAction(ICancelableAction cancelableAction)
        {
            // Replaces any earlier registration; registering null makes RunCancelableAction call
            // functions directly again.
            _cancelableAction = cancelableAction;
        }

        public void RunCancelableAction(string action, ExecuteFunction function, ExecuteFunction cancelFunction)
        {
            if (_cancelableAction != null)
            {
                 // The registered action decides how function and cancelFunction are used; neither
                 // is called here.
                 _cancelableAction.Run(action, function, cancelFunction);
            }
            else
            {
                function();
            }
        }
    }


    /// <summary>
    /// Carries the message and event type given to StartProfilingEvent or EndProfilingEvent; both
    /// are read-only after construction.
    /// </summary>
    public class JavaProfilingEventArgs : EventArgs
    {
        private string mMessage;
        private ProfilingEventType mEventType;

        public JavaProfilingEventArgs(string iMessage, ProfilingEventType iEventType)
        {
            mMessage = iMessage;
            mEventType = iEventType;
        }

        public string Message
        {
            get
            {
                return mMessage;
            }
        }

        public ProfilingEventType EventType
        {
            get
            {
                return mEventType;
            }
        }
    }
}
