using System.Collections.Generic;

namespace java.globals
{
    public delegate void ExecuteFunction();

    /// <summary>
    /// Runs functions that the user may cancel; cancelFunction is called when they do.
    /// </summary>
    public interface ICancelableAction
    {
        void Run(string action, ExecuteFunction function, ExecuteFunction cancelFunction);

        void Run(string action, List<ExecuteFunction> functions, ExecuteFunction cancelFunction);

        /// <summary>
        /// Raised when the action starts to wait for its tasks, and when the wait ends.
        /// </summary>
        event System.EventHandler StartWaitForTasksEvent;

        event System.EventHandler EndWaitForTasksEvent;
    }

    /// <summary>
    /// The kind of work a profiling event times.
    /// </summary>
    public enum ProfilingEventType
    {
        None,
        Rfc,
    }
}
