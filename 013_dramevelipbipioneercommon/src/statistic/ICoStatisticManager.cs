/*
 * Records statistic and profiling events, each started and later passed to EndEvent, plus
 * application steps bracketed by start and end calls.
 */
namespace dramevel.ip.bi.pioneer.common.statistic
{
    public interface ICoStatisticManager
    {
        ICoStatisticEvent StartEvent(CoStatisticEventType iEventType, string iObjectName, bool iCreateNewHandle);

        ICoStatisticEvent StartProfilingEvent(string iText);

        void EndEvent(ICoStatisticEvent iEvent);

        void StartApplicationStep();

        void EndApplicationStep();
    }
}
