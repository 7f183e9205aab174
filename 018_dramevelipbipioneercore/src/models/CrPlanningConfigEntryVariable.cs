/*
 * Specializes the planning config entry for variables by forwarding both constructors to the base
 * class and exposing a read-only planning variable type.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrPlanningConfigEntryVariable : CrPlanningConfigEntry
    {
        #region constructor

        /// <summary>
        /// Required Deserialization Constructor
        /// This constructor is reexported here to make serialization work.
        /// </summary>
        /// <param name="iPlanningObjectUsage"></param>
        public CrPlanningConfigEntryVariable(CrPlanningObjectUsage iPlanningObjectUsage) : base(iPlanningObjectUsage) { }
        
        /// <summary>
        /// The reference type is passed unchanged to the base class, which also records the
        /// planning object usage key when a usage is given.
        /// </summary>
        public CrPlanningConfigEntryVariable(CrPlanningObjectUsage iPlanningObjectUsage, CrPlanningConfigEntry.CreReferenceType iRefType) : base(iPlanningObjectUsage, iRefType)
        {
        }
        #endregion
        #region properties
        private CrePlanningVariableType mPlanningVariableType;

        public CrePlanningVariableType PlanningVariableType
        {
            get { return this.mPlanningVariableType; }
        }

        #endregion properties
    }
}
