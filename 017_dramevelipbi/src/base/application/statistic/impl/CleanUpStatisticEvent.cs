
/*
 * A statistic event that carries nothing. Every getter returns null, zero or false, and both
 * setters discard their argument, so callers reading step, type, counter, runtimes, nesting or
 * handle get only defaults.
 */
namespace dramevel.ip.bi.@base.application.statistic.impl
{
    internal sealed class CleanUpStatisticEvent : java.lang.Object, IStatisticEvent
    {
        internal CleanUpStatisticEvent() : base() { }

        public IStatisticApplicationStep getStep() { return null; }
        public StatisticEventType getEventType() { return null; }
        public int getCounter() { return 0; }
        public void setCounter(int counter) { }
        public bool isCompleted() { return false; }
        public long getLastFragmentRuntime() { return 0L; }
        public long getGrossRuntime() { return 0L; }
        public long getNetRuntime() { return 0L; }
        public int getEventNumber() { return 0; }
        public int getEventStackLevel() { return 0; }
        public IStatisticEvent getParentEvent() { return null; }
        public IStatisticHandle getStatisticHandle() { return null; }
        public void setStatisticHandle(IStatisticHandle statisticHandle) { }
        /// <summary>
        /// The level argument is ignored, and the result is the same as ToString.
        /// </summary>
        public string toStringReverted(int level) { return ToString(); }

        /// <summary>
        /// An explicit interface member, so callers holding an IStatisticEvent reach the object's
        /// own ToString.
        /// </summary>
        string IStatisticEvent.ToString() { return ToString(); }
    }
}
