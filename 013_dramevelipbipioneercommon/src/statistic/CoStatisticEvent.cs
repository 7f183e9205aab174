/*
 * Defines statistic event types, each carrying a fixed integer id, and an event class with no
 * members of its own.
 */
namespace dramevel.ip.bi.pioneer.common.statistic
{
    public class CoStatisticEventType : ICoStatisticEvent
    {
        private int mEventId;
        public int EventId
        {
            get { return mEventId; }
        }
        /// <summary>
        /// The constructor is protected, so new event types come only from this class or
        /// subclasses.
        /// </summary>
        protected CoStatisticEventType(int iEventId)
        {
            mEventId = iEventId;
        }

        internal static CoStatisticEventType APPLICATION_COMMAND = new CoStatisticEventType(20010);
    }

    public class CoStatisticEvent : ICoStatisticEvent
    {
    }
}
