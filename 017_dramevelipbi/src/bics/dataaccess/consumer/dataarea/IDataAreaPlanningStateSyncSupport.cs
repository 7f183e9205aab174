namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
    /// <summary>
    /// A data area listener whose planning state is kept in step with the server.
    /// </summary>
    public interface IDataAreaPlanningStateSyncSupport
    {
        string getUniqueID();
        bool isPlanningSyncNeeded();
        bool needsPlanningSyncNotification();
        void syncStateForPlanning();
    }
}
