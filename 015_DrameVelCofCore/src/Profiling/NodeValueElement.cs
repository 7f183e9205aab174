using System;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Profiling
{
    /// <summary>
    /// Implements <see cref="INodeValueElement"/>
    /// </summary>
    public class NodeValueElement : INodeValueElement
    {
        /// <summary>
        /// Stays zero for the default constructor, so a fresh element reports TimeSpan.Zero and
        /// Count 0.
        /// </summary>
        private TimeSpan _time;

        /// <summary>
        /// Default ctor for empty time/count
        /// </summary>
        public NodeValueElement()
        {
        }
        /// <summary>
        /// Ctor for non-empty initial time/count;
        /// calls default ctor
        /// </summary>
        /// <param name="iInitialTime">Caution: if initial value is not measured the value 'will not occur' in statistics of <see cref="ListenerNodeRootMeasurement.GetStatistics"/></param>
        public NodeValueElement(TimeSpan iInitialTime) : this()
        {
            // A zero initial time leaves Count at 0, so the element is treated as empty by AddTime
            // on another element and is skipped there.
            _time = iInitialTime;
            if (iInitialTime != default(TimeSpan))
            {
                this.Count = 1;
            }
         }
        #region INodeValueElement Members

        /// <summary>
        /// Add values to corresponding properties '<see cref="Time"/>' and '<see cref="Count"/>'.
        /// Caution: if initial value equals zero the value 'will not occur' in statistics of <see cref="ListenerNodeRootMeasurement.GetStatistics"/>
        /// </summary>
        /// <param name="valueElement"></param>
        public void AddTime(INodeValueElement valueElement)
        {
            if (valueElement == null)
            {
                return;
            }
            // Only an element with both Count 0 and zero Time is ignored; a non-zero time with
            // Count 0 still adds its time, and a count with zero time still adds its count.
            if (valueElement.Count == 0)
            {
                if (valueElement.Time == default(TimeSpan))
                {
                    return;
                }
            }
            this._time = this._time.Add(valueElement.Time);
            // Count only grows through AddTime or the non-zero constructor; e.g. adding (2 s, 1)
            // to (3 s, 1) gives (5 s, 2).
            this.Count += valueElement.Count; //setter is private
        }

        /// <summary>
        /// Total time corresponding node and key values
        /// </summary>
        public TimeSpan Time
        {
            get
            {
                return this._time;
            }
        }

        /// <summary>
        /// Total count of nodes with corresponding values.
        /// </summary>
        public int Count 
        { 
            get; 
            private set; 
        }
        #endregion
    }
}
