using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Node-Interface for a recursive tree-logic of the listener
    /// </summary>
    public interface IListenerNode : IProfilingTimeTypeAccumulatable
    {
        /// <summary>
        /// Children in this tree
        /// </summary>
        IReadOnlyCollection<IListenerNode> Children { get; }

        /// <summary>
        /// Add a child
        /// </summary>
        /// <param name="childNode">child to add</param>
        void AddChild(IListenerNode childNode);

        /// <summary>
        /// Returns true if this node is the root-element
        /// </summary>
        bool IsRootNode { get; }

        /// <summary>
        /// True if this Node is not closed
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Parent of this node
        /// </summary>
        IListenerNode ParentNode { get; }

        /// <summary>
        /// Profiling time type for this node (of the profiling framework)
        /// </summary>
        ProfilingTimeType ProfilingTimeType { get; }

        /// <summary>
        /// Number of calls of a certain profiling-time-type
        /// </summary>
        /// <param name="timeType">profiling time type</param>
        /// <returns>number of calls of the profiling-time-type</returns>
        int GetCountForKey(ProfilingTimeType timeType);

        /// <summary>
        /// Time span for a profiling-time-type
        /// </summary>
        /// <param name="timeType">profiling-time-type</param>
        /// <returns>time span of a profiling-time-type</returns>
        TimeSpan GetTimeSpanForKey(ProfilingTimeType timeType);

        /// <summary>
        /// Resets the root-node
        /// </summary>
        /// <returns>true if node is root-node</returns>
        bool ResetIfRootNode();

        /// <summary>
        /// Last child in the child-list
        /// </summary>
        /// <returns>last child</returns>
        IListenerNode GetLastChild();

        /// <summary>
        /// calculate the elapsed total time of the given node
        /// </summary>
        /// <returns>elapsed total time of the node</returns>
        TimeSpan GetElapsedTotalTime();

        /// <summary>
        /// Message of the node-text at the beginning
        /// </summary>
        string MessageText { get; }

        /// <summary>
        /// Closes start of a profiling listener-node
        /// </summary>
        /// <param name="messageFromEnd">message to append to the message given by the profiling-listener-node
        /// on the starting point of a listener node</param>
        void CloseTime(string messageFromEnd);

        /// <summary>
        /// Stating time of the profiling-listener-node
        /// </summary>
        DateTime StartTime { get; }

        /// <summary>
        /// Ending time of the profiling-listener-node
        /// </summary>
        DateTime EndTime { get; }

        /// <summary>
        /// Contains the id of the task in case of an async-entry, otherwise zero
        /// </summary>
        int TaskId { get; }
    }
}
