/*
 * Provides a statistics manager that records nothing: both start methods return a new empty
 * CoStatisticEvent and ignore their arguments, while the end and application-step methods do
 * nothing.
 */
namespace dramevel.ip.bi.pioneer.common.statistic
{
    public class CoStatisticManager : ICoStatisticManager
    {
        public ICoStatisticEvent StartEvent(CoStatisticEventType iEventType, string iObjectName, bool iCreateNewHandle)
        {
            return new CoStatisticEvent();
        }
        public ICoStatisticEvent StartProfilingEvent(string iText)
        {
            return new CoStatisticEvent();
        }
        public void EndEvent(ICoStatisticEvent iEvent)
        {
        }
        public void StartApplicationStep()
        {
        }
        public void EndApplicationStep()
        {
        }
    }
}
