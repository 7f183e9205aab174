/*
 * A data manager statistics event. It has a handle and handle type, provider and aggregate names,
 * a total runtime plus prepare, read, navigation attribute, hierarchy, postprocessing and Sid
 * runtimes as longs, an event number and its IStatisticApplicationStep.
 */
namespace dramevel.ip.bi.@base.application.statistic
{
    public interface IStatisticDataManagerEvent
    {
        int getHandle();

        StatisticHandleType getHandleType();

        string getInfoProviderName();

        string getPartProviderName();

        string getAggregateName();

        long getRuntime();

        long getPrepareRuntime();

        long getReadRuntime();

        long getNavigationAttributeRuntime();

        long getHierarchyRuntime();

        long getPostprocessingRuntime();

        long getSidRuntime();

        int getEventNumber();

        IStatisticApplicationStep getStep();

        [global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        string ToString();
    }
}
