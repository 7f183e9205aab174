using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DrameVel.Cof.Interfaces.Profiling;
using System.Collections.ObjectModel;

namespace DrameVel.Cof.Core.Profiling
{
    /// <summary>
    /// an async part of profiling for which we do NOT use Root Node as a parent
    /// </summary>
    [DebuggerDisplay("Text: {MessageText}, TaskId: {TaskId}, AsyncId: {AsyncId}")]
    public class ListenerNodeAsync : IListenerNode, IProfilingTimeTypeAccumulatable, IListenerNodeInternals
    {
        #region Fields


        private DateTime _startTime;
        private DateTime _endTime;
        private TimeSpan _duration;
        private TimeSpan _nodeValueTimeSpan;

        private readonly Stopwatch _stopWatchTotal;

        private readonly HashSet<ProfilingTimeType> _listOfSubProfilingTimeTypes = new HashSet<ProfilingTimeType>();
        #endregion
        protected readonly List<IListenerNode> AsyncRootNodes = new List<IListenerNode>();

        #region ctor
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="parentNode">if loaded during restore this may be null</param>
        /// <param name="message">description what should be measured within async portion</param>
        /// <param name="asyncId">identifier for async scope</param>
        /// <param name="taskId">identifier of corresponding task  is intended to restore loaded time bookings (which belong to concret tasks)</param>
        public ListenerNodeAsync(IListenerNode parentNode, string message, int asyncId, int taskId)
        {
            _stopWatchTotal = new Stopwatch();
            ParentNode = parentNode;
            // A node without parent (restored from stored data) never starts its stopwatch, so its
            // own time falls back to the span of its children's start and end times.
            if (parentNode != null)
            {
                _stopWatchTotal.Start();
                var listenerNodeInternals = parentNode as IListenerNodeInternals;
                // Pauses the parent's net time so the async portion is not also counted in the
                // parent's own measurement.
                listenerNodeInternals?.DoPauseTimeForNetInternal();
            }
            AsyncId = asyncId;
            TaskId = taskId;
            MessageText = message;
        }
        #endregion
        
        /// <summary>
        /// See <see cref="IProfilingTimeTypeAccumulatable.GetTimeSpanForKeyRecursive"/>
        /// </summary>
        /// <param name="timeType">relevant time type</param>
        /// <returns></returns>
        public TimeSpan GetTimeSpanForKeyRecursive(ProfilingTimeType timeType)
        {
            TimeSpan result = new TimeSpan();
            // Net CPU time is this node's whole range, not a sum of children, so children are not
            // counted twice here.
            if (timeType == ProfilingTimeType.NetCpuTime)
            {
                // I determine my 'my NetCpu'-time range after all sub-nodes are measured 
                // otherwise I would measure this time at least twice, because 'my totalTime is measured twice'
                // once in my totalCpuTime and once in my parent NetCpu-time
                result = GetOwnTimeRange();
                return result;
            }
            // Each child must implement IProfilingTimeTypeAccumulatable or the cast throws
            // InvalidCastException.
            foreach (IListenerNode node in this.Children)
            {
                TimeSpan subTimespan = ((IProfilingTimeTypeAccumulatable)node).GetTimeSpanForKeyRecursive(timeType);
                result = result.Add(subTimespan);
            }
            return result;
        }

        /// <summary>
        /// See <see cref="IProfilingTimeTypeAccumulatable.GetTimeSpanForKey"/>
        /// </summary>
        /// <param name="timeType">relevant time type</param>
        /// <returns></returns>
        public TimeSpan GetTimeSpanForKey(ProfilingTimeType timeType)
        {
            if (this.GetRepresentedProfilingTimeType() == timeType)
            {
                return this.GetOwnTimeRange();
            }

            return new TimeSpan();
        }

        /// <summary>
        /// Time type represented by this node, depending on the measured time types of its children
        /// </summary>
        /// <returns></returns>
        private ProfilingTimeType GetRepresentedProfilingTimeType()
        {
            // No child reported a positive time for any root type, so the node stands for net CPU
            // time.
            if (this._listOfSubProfilingTimeTypes.Count == 0)
            {
                return ProfilingTimeType.NetCpuTime;
            }
            // Exactly one measured child type lets the whole node count under that type; two or
            // more types make it Default.
            if (this._listOfSubProfilingTimeTypes.Count == 1)
            {
                return this._listOfSubProfilingTimeTypes.ToList()[0];
            }
            return ProfilingTimeType.NONE;
        }
        
        /// <summary>
        ///  See <see cref="IProfilingTimeTypeAccumulatable.GetCountForKeyRecursive"/>
        /// </summary>
        /// <param name="timeType">relevant time type</param>
        /// <returns></returns>
        public int GetCountForKeyRecursive(ProfilingTimeType timeType)
        {
            if (timeType == ProfilingTimeType.NetCpuTime)
            {
                // The node always counts once as net CPU time, whatever its children hold.
                return 1; // own type - otherwise 0 for all subnodes of cpu
            }
            // Other types are summed from the children, and each child must implement
            // IProfilingTimeTypeAccumulatable.
            return this.AsyncRootNodes.Sum(asyncRootNode => ((IProfilingTimeTypeAccumulatable)asyncRootNode).GetCountForKeyRecursive(timeType));
        }

        /// <summary>
        /// See <see cref="IProfilingTimeTypeAccumulatable.GetCountForKey"/>
        /// </summary>
        /// <param name="timeType"></param>
        /// <returns></returns>
        public int GetCountForKey(ProfilingTimeType timeType)
        {
            int result = 0;
            if (timeType == ProfilingTimeType.NetCpuTime)
            {
                result = 1;
            }
            return result;
        }
        #region IListenerNode

        /// <summary>
        /// See <see cref="IListenerNode.Children"/>
        /// </summary>
        public IReadOnlyCollection<IListenerNode> Children => new ReadOnlyCollection<IListenerNode>(AsyncRootNodes);

        /// <summary>
        /// add Child to list <see cref="IListenerNode.Children"/>
        /// </summary>
        /// <param name="childNode"></param>
        public void AddChild(IListenerNode childNode)
        {
            this.AsyncRootNodes.Add(childNode);
        }
        
        /// <summary>
        /// See <see cref="IListenerNode.IsRootNode"/>
        /// </summary>
        public bool IsRootNode => false;

        /// <summary>
        /// See <see cref="IListenerNode.IsOpen"/>
        /// </summary>
        public bool IsOpen => false;
 
        /// <summary>
        /// See <see cref="IListenerNode.ParentNode"/>
        /// </summary>
        public IListenerNode ParentNode { get; set; }

        /// <summary>
        /// See <see cref="IListenerNode.ProfilingTimeType"/>
        /// </summary>
        public ProfilingTimeType ProfilingTimeType => ProfilingTimeType.NetCpuTime;

        /// <summary>
        /// See <see cref="IListenerNode.ToString"/>
        /// </summary>
        public override string ToString()
        {
            double millisecondsOwnTime = (GetOwnTimeRange().TotalMilliseconds);
            millisecondsOwnTime = Math.Round(millisecondsOwnTime, 0);
            return
                $" {Math.Round(millisecondsOwnTime, 0)} ms, {MessageText}, count of nodes below: {AsyncRootNodes.Count} ";
        }

        /// <summary>
        /// See <see cref="IListenerNode.ResetIfRootNode"/>
        /// </summary>
        /// <returns>true if this node was a root node and is reset</returns>
        public bool ResetIfRootNode()
        {
            return false;
        }

        /// <summary>
        /// See <see cref="IListenerNode.GetLastChild"/>
        /// </summary>
        /// <returns></returns>
        public IListenerNode GetLastChild()
        {
            return null;
        }

        /// <summary>
        /// See <see cref="IListenerNode.MessageText"/>
        /// </summary>
        public string MessageText { get; private set; }

        /// <summary>
        /// See <see cref="IListenerNode.CloseTime"/>
        /// </summary>
        /// <param name="messageFromEnd"></param>
        public void CloseTime(string messageFromEnd)
        {
            // The stopwatch must stop before GetOwnTimeRange so that the elapsed time is cached as
            // the duration.
            _stopWatchTotal.Stop();
            if (!String.IsNullOrEmpty(messageFromEnd))
            {
                MessageText = messageFromEnd;
            }
            // The value is stored before the parent is told, so that the parent's GetElementForKey
            // call sees the final time.
            this._nodeValueTimeSpan = this.GetOwnTimeRange();
            (this.ParentNode as IListenerNodeInternals)?.GetTimesFromChild(this);
        }

        /// <summary>
        /// See <see cref="IListenerNode.StartTime"/>
        /// </summary>
        public virtual DateTime StartTime => this.GetEarliestStartTime();

        /// <summary>
        /// See <see cref="IListenerNode.EndTime"/>
        /// </summary>
        public virtual DateTime EndTime => this.GetLatestEndTime();

        /// <summary>
        /// See <see cref="IListenerNode.TaskId"/>
        /// </summary>
        public int TaskId { get; }
        /// <summary>
        /// See <see cref="IListenerNode.AsyncId"/>
        /// </summary>
        public int AsyncId { get; }

        /// <summary>
        /// See <see cref="IListenerNode.GetTaskRootNode"/>
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public IListenerNode GetTaskRootNode(int taskId)
        {
            return AsyncRootNodes.FirstOrDefault(x => x.TaskId == taskId);
        }

        #endregion

        #region IListenerNodeInternals implementation

        void IListenerNodeInternals.DoPauseTimeForNetInternal()
        {
        }

        /// <summary>
        /// building list of measured <see cref="ProfilingTimeType"/>(s) of childNode (type needs the class <see cref="ListenerNodeRootAsyncTask"/>)
        /// </summary>
        /// <param name="childNode"></param>
        void IListenerNodeInternals.GetTimesFromChild(IListenerNode childNode)
        {
            // Children that do not expose internals add no type and are ignored without an error.
            if (!(childNode is IListenerNodeInternals childNodeInternals))
            {
                return;
            }
            // Only task root nodes may be children here; any other type throws.
            if (childNode.ProfilingTimeType != ProfilingTimeType.AsyncTaskRoot)
            {
                throw new System.ArgumentException(@"iChildNode is NOT of type AsyncTaskRoot");
            }
            foreach (ProfilingTimeType value in Enum.GetValues(typeof(ProfilingTimeType)))
            {
                //only the real 'root types' are interesting, everything else is summed-up within these ones
                if ((value != ProfilingTimeType.AsyncTaskRoot)
                    && (value != ProfilingTimeType.NetCpuTime)
                    && (value != ProfilingTimeType.NONE))
                {
                    INodeValueElement nodeValueElement = childNodeInternals.GetElementForKey(value);
                    // Only types with a positive time are recorded, so zero-time children do not
                    // change the represented type.
                    if (nodeValueElement.Time > new TimeSpan())
                    {
                        if (!this._listOfSubProfilingTimeTypes.Contains(value))
                        {
                            this._listOfSubProfilingTimeTypes.Add(value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Delivering time(span) and count of measured timeType
        /// </summary>
        /// <param name="timeType"></param>
        /// <returns></returns>
        INodeValueElement IListenerNodeInternals.GetElementForKey(ProfilingTimeType timeType)
        {
            ProfilingTimeType nodeValueType = this.GetRepresentedProfilingTimeType();
            if (timeType != nodeValueType)
            {
                return new NodeValueElement();
            }

            // The value is zero until CloseTime runs, so an open node reports an element with
            // Count 0.
            return new NodeValueElement(this._nodeValueTimeSpan);
        }

        #endregion

        #region privateMethods
        /// <summary>
        /// <see cref="IListenerNode.GetElapsedTotalTime"/>
        /// </summary>
        /// <returns></returns>
        public virtual TimeSpan GetElapsedTotalTime()
        {
            TimeSpan total = _stopWatchTotal.Elapsed;
            TimeSpan wait = GetTimeSpanForKeyRecursive(ProfilingTimeType.WaitFor);
            // Waiting time of the children is taken out, e.g. a total of 10 s with 3 s waitFor
            // gives 7 s.
            return total.Subtract(wait);
        }

        private TimeSpan GetOwnTimeRange()
        {
            // The first non-zero result is cached; a zero duration is computed again on every
            // call.
            if (_duration > default(TimeSpan))
            {
                return _duration;
            }

            // A running stopwatch gives the time so far without caching it; a stopped one that has
            // run gives the measured duration; a node with no parent that was never started falls
            // through to the children's span.
            if (_stopWatchTotal.IsRunning)
            {
                return _stopWatchTotal.Elapsed;
            }

            if (_stopWatchTotal.Elapsed > TimeSpan.Zero)
            {
                _duration = _stopWatchTotal.Elapsed;
                return _duration;
            }

            var minDate = this.GetEarliestStartTime();
            var maxDate = this.GetLatestEndTime();
            // For example, children from 10:00:01 to 10:00:04 give 3 s.
            _duration = maxDate - minDate;
            return _duration;
        }

        private DateTime GetEarliestStartTime()
        {
            if (_startTime > default(DateTime))
            {
                return _startTime;
            }

            // Min and Max throw InvalidOperationException when there are no children; the result
            // is cached once it is later than DateTime.MinValue.
            _startTime = this.AsyncRootNodes.Min(x => x.StartTime);
            return _startTime;
        }

        private DateTime GetLatestEndTime()
        {
            if (_endTime > default(DateTime))
            {
                return _endTime;
            }

            _endTime = this.AsyncRootNodes.Max(x => x.EndTime);
            return _endTime;
        }
        #endregion

      }
}
