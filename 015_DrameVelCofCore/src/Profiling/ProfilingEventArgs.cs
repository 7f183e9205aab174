using System;
using System.Diagnostics;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Profiling
{
    /// <summary>
    ///  Class is used by sender and receiver of change news (=ProfilingEventArgs)
    /// </summary>
    [DebuggerDisplay("{ToString()}")]
    public class ProfilingEventArgs : EventArgs, IProfilingEventArgs
    {
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="originalSource">parent sender</param>
        /// <param name="message">message text</param>
        /// <param name="eventType">type</param>
        /// <param name="taskId">only used by async-methods. thereby null is valid</param>
        public ProfilingEventArgs(object originalSource, string message, ProfilingTimeType eventType, int? taskId) :
            this(originalSource, message, eventType, taskId, null, null)
        {

        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="originalSource">parent sender</param>
        /// <param name="message">message text</param>
        /// <param name="eventType">type</param>
        /// <param name="taskId">only used by async-methods. thereby null is valid</param>
        /// <param name="asyncId">is used to connect start and end of a async-portion</param>
        public ProfilingEventArgs(object originalSource, string message, ProfilingTimeType eventType, int? taskId, int? asyncId) :
            this(originalSource, message, eventType, taskId, asyncId, null)
        {
            
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="originalSource">parent sender</param>
        /// <param name="message">message text</param>
        /// <param name="eventType">type</param>
        /// <param name="taskId">only used by async-methods. thereby null is valid</param>
        /// <param name="asyncId">is used to connect start and end of a async-portion</param>
        /// <param name="messageExtended">a second text</param>
        /// <param name="historyDate">old measures are added with a date and added with  net= false </param>
        /// <param name="isNetTime">old measures are added with isNetTime= false. new measures have this value true</param>
        public ProfilingEventArgs(object originalSource, string message, ProfilingTimeType eventType, int? taskId,
            int? asyncId, string messageExtended, DateTime historyDate = default(DateTime), bool isNetTime = true)
        {
            // The fields are only stored, so null messages and ids pass through unchanged.
            Message = message;
            EventType = eventType;
            OriginalSource = originalSource;
            TaskId = taskId;
            AsyncId = asyncId;
            MessageExtended = messageExtended;
            // A default date together with IsNetTime true marks a new measurement; stored history
            // measurements pass a date and false.
            HistoryDate = historyDate;
            IsNetTime = isNetTime;
        }
      
        /// <summary>
        /// see <see cref="IProfilingEventArgs.HistoryDate"/>
        /// </summary>
        public DateTime HistoryDate { get; }
        /// <summary>
        /// see <see cref="IProfilingEventArgs.IsNetTime"/>
        /// </summary>
        public bool IsNetTime { get; }

        /// <summary>
        /// see <see cref="IProfilingEventArgs.OriginalSource"/>
        /// </summary>
        public object OriginalSource { get; }
        /// <summary>
        /// see <see cref="IProfilingEventArgs.Message"/>
        /// </summary>
        public string Message { get; }
        /// <summary>
        /// see <see cref="IProfilingEventArgs.MessageExtended"/>
        /// </summary>
        public string MessageExtended { get; }
        /// <summary>
        /// see <see cref="IProfilingEventArgs.EventType"/>
        /// </summary>
        public ProfilingTimeType EventType { get; }

        /// <summary>
        /// see <see cref="IProfilingEventArgs.TaskId"/>
        /// </summary>
        public int? TaskId { get; }
        /// <summary>
        /// see <see cref="IProfilingEventArgs.AsyncId"/>
        /// </summary>
        public int? AsyncId { get; }
        /// <summary>
        /// see <see cref="object.ToString"/>
        /// </summary>
        public override string ToString()
        {
            // Null or negative ids are left out of the text; the shorter constructor passes no
            // async id, so none appears.
            string taskInfo = ((this.TaskId ?? -1) > -1) ? string.Format(", TaskId: {0}",TaskId) : string.Empty;
            string asyncInfo = (this.AsyncId.GetValueOrDefault(-1) > -1) ? string.Format(", AsyncId: {0}",AsyncId) : string.Empty;
            // The doubled braces print literal braces around the fields.
            return String.Format(@"ProfilingEventArgs {{Type: {0}, Message: {1}{2}{3}}}", this.EventType, this.Message, taskInfo, asyncInfo);
        }

    }

    /// <summary>
    /// see <see cref="IProfilingMeasurementAsyncIdEventArgs"/>
    /// </summary>
    public class ProfilingMeasurementAsyncIdEventArgs : IProfilingMeasurementAsyncIdEventArgs
    {
        /// <summary>
        /// standard Ctor
        /// </summary>
        /// <param name="asyncId"></param>
        /// <param name="taskId"></param>
        public ProfilingMeasurementAsyncIdEventArgs(int asyncId, int? taskId)
        {
            // The async id is always set here, even though the property is nullable.
            this.AsyncId = asyncId;
            this.TaskId = taskId;
        }

        /// <summary>
        /// <see cref="IProfilingMeasurementAsyncIdEventArgs.AsyncId"/>
        /// </summary>
        public int? AsyncId { get; }
        /// <summary>
        /// <see cref="IProfilingMeasurementAsyncIdEventArgs.TaskId"/>
        /// </summary>
        public int? TaskId { get; }
    }

}
