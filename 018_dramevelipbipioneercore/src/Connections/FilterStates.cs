/*
 * Filter state choices numbered 0 to 10 by declaration order. The suppression attribute only
 * silences a naming rule for the Query member and has no effect at run time.
 */
namespace dramevel.ip.bi.pioneer.core.Connections
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Query", Justification = "Query Ids are not relevant in BI Atlas like applications see BICSDEV-775")]
    public enum FilterStates
    {
        All,
        System,
        Cube,
        Query,
        Local,
        NoState,
        DataSource,
        ApplicationsOnly,
        WrapsOnly,
        ApplicationsWraps,
        UNIVERSE_FILTER
    }
}
