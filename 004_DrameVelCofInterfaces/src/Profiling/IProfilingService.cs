using DrameVel.Cof.Interfaces.Configuration;
using System;
using System.Runtime.CompilerServices;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// The profiling service.
    /// </summary>
    public interface IProfilingService : IPeriodMeasurable
    {
        /// <summary>
        /// Starts synchronous measurement
        /// </summary>
        /// <param name="originalSource">the object where the measurement is started from, for debugging</param>
        /// <param name="profilingType">the type of the measurement</param>
        /// <param name="message">the message for the measurement</param>
        /// <returns>the profiling entry which will end on dispose</returns>
        IProfilingEntry Start(object originalSource, ProfilingTimeType profilingType, string message);

        /// <summary>
        /// Starts synchronous measurement
        /// </summary>
        /// <param name="originalSource">the object where the measurement is started from, for debugging</param>
        /// <param name="profilingType">the type of the measurement</param>
        /// <param name="messagePredicate">a function that returns the message of the measurement</param>
        /// <returns>the profiling entry which will end on dispose</returns>
        IProfilingEntry Start(object originalSource, ProfilingTimeType profilingType, Func<string> messagePredicate);

        /// <summary>
        /// Starts asynchronous measurement 
        /// You can pass the id of an earlier async measurement.
        /// The passed id will be reserved also for other entries with the same key and message until the passed id is disposed.
        /// Use it if you want to dispatch to current UI thread.
        /// </summary>
        /// <param name="originalSource">the object where the measurement is started from, for debugging</param>
        /// <param name="message">the message for the measurement</param>
        /// <param name="asyncId">a shared id of an earlier async measurement, used if the "parent" thread wants to dispatch to UI thread</param>
        /// <returns>the asynchronous profiling entry</returns>
        IProfilingEntry StartAsync(object originalSource, string message, int? asyncId = null);

        /// <summary>
        /// Starts asynchronous measurement
        /// </summary>
        /// <param name="originalSource">the object where the measurement is started from, for debugging</param>
        /// <param name="message">the message for the measurement</param>
        /// <returns>the asynchronous profiling entry</returns>
        IProfilingEntry StartAsync(object originalSource, string message);

        /// <summary>
        /// Marks the async processing to measure the time from this moment to continue processing (until this profiling entry is disposed)
        /// </summary>
        /// <param name="caller">the name of the member, which invokes. Don't set explicitly - can be set by using [CallerMemberName] in the caller</param>
        /// <returns></returns>
        IProfilingEntry MarkAsync([CallerMemberName] string caller = null);

        /// <summary>
        /// Starts measurement and specifies if the entry is C# time or absolute VSTO time.
        /// </summary>
        /// <param name="originalSource">the object where the measurement is started from, for debugging</param>
        /// <param name="profilingType">the type of the measurement</param>
        /// <param name="message">the message for the measurement</param>
        /// <param name="historyDate">the moment of start, current UTC if set to default value</param>
        /// <param name="isNetTime">indicator whether the measurement is a C# or VSTO node.</param>
        /// <returns></returns>
        IProfilingEntry Start(
            object originalSource,
            ProfilingTimeType profilingType,
            string message,
            DateTime historyDate = default(DateTime),
            bool isNetTime = true);

        /// <summary>
        /// Starts measurement and specifies if the entry is C# time or absolute VSTO time.
        /// </summary>
        /// <param name="originalSource">the object where the measurement is started from, for debugging</param>
        /// <param name="profilingType">the type of the measurement</param>
        /// <param name="message">the message for the measurement</param>
        /// <param name="messageExtended">the extended message for the measurement</param>
        /// <param name="historyDate">the moment of start, current UTC if set to default value</param>
        /// <param name="isNetTime">indicator whether the measurement is a C# or VSTO node.</param>
        /// <returns></returns>
        IProfilingEntry Start(
            object originalSource,
            ProfilingTimeType profilingType,
            string message,
            string messageExtended,
            DateTime historyDate = default(DateTime),
            bool isNetTime = true);
            
        /// <summary>
        /// Gets the listener of the given key. Only one event handler allowed in the profiling server.  If more than one handler is set, exception is thrown.
        /// </summary>
        /// <param name="listenerKey">the key</param>
        /// <returns>the listener</returns>
        IProfilingListener GetListener(string listenerKey);
        
        /// <summary>
        /// Registers a listener. Only one event handler allowed in the profiling server. If more than one handler is set, exception is thrown. If an existing registered listener is present, exception is thrown.
        /// </summary>
        /// <param name="listenerKey">the listener key</param>
        /// <param name="listener">the listener</param>
        void AddListener(string listenerKey, IProfilingListener listener);
        
        /// <summary>
        /// Ensures that the listener is unique on his key in the profiling service. 
        /// The given new listener will replace any existing listener with the same key. 
        /// </summary>
        /// <param name="listenerKey">the listener key</param>
        /// <param name="listener">the listener</param>
        void EnsureListener(string listenerKey, IProfilingListener listener);
        
        /// <summary>
        /// Removes a listener of the given key.
        /// </summary>
        /// <param name="listenerKey">the key of the listener</param>
        void RemoveListener(string listenerKey);
        
        /// <summary>
        /// Indicator whether to use profiling or not.
        /// </summary>
        ITypedSetting<bool> ClientProfilingSetting { get; }
    }
}
