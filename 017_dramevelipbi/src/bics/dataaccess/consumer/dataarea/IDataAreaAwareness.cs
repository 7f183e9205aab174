namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
    /// <summary>
    /// An object that listens to the changes of a data area.
    /// </summary>
    public interface IDataAreaAwareness
    {
        void dataChangedNotification();
        string getUniqueName();
        void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener);
    }
}
