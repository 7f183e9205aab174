namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Marks a config entry as a filter entry; all behaviour is inherited from the base class.
    /// </summary>
    public class CrPlanningConfigEntryFilter : CrPlanningConfigEntry
    {
        #region constructor

        /// <summary>
        /// Required Deserialization Constructor
        /// This constructor is reexported here to make serialization work.
        /// </summary>
        /// <param name="iPlanningObjectUsage"></param>
        public CrPlanningConfigEntryFilter(CrPlanningObjectUsage iPlanningObjectUsage) : base(iPlanningObjectUsage) { }

        public CrPlanningConfigEntryFilter(CrPlanningObjectUsage iPlanningObjectUsage, CrPlanningConfigEntry.CreReferenceType iRefType) : base(iPlanningObjectUsage, iRefType)
        {
        }
        #endregion
    }
}
