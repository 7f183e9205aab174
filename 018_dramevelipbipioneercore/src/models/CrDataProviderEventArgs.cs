/*
 * Event data that names the event type and the data provider. The three-argument constructor also
 * carries the underlying BICS event, which stays null with the two-argument one. All three
 * properties can still be set after construction.
 */
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrDataProviderEventArgs : CoEventArgs
    {
        public CrDataProviderEventType Type { get; set; }

        public ICrDataProvider DataProvider { get; set; }

        public IEvent BicsEvent { get; set; }

        public CrDataProviderEventArgs(CrDataProviderEventType iType, ICrDataProvider iDataProvider)
        {
            Type = iType;
            DataProvider = iDataProvider;
        }
        public CrDataProviderEventArgs(CrDataProviderEventType iType, ICrDataProvider iDataProvider, IEvent iBicsEvent)
        {
            Type = iType;
            DataProvider = iDataProvider;
            BicsEvent = iBicsEvent;
        }
    }
}
