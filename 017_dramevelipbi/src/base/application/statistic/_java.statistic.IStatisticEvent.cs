/*
 * A statistics event that links to a parent event. It holds an IStatisticHandle and a counter,
 * both settable, and reports completion, gross, net and last-fragment runtimes, event number,
 * stack level and step. It prints as text either normally or reverted with an int.
 */
namespace dramevel.ip.bi.@base.application.statistic
{
    public interface IStatisticEvent
    {
        void setStatisticHandle(IStatisticHandle ish);

        IStatisticHandle getStatisticHandle();

        IStatisticEvent getParentEvent();

        long getLastFragmentRuntime();

        StatisticEventType getEventType();

        int getCounter();

        void setCounter(int i);

        bool isCompleted();

        long getGrossRuntime();

        long getNetRuntime();

        int getEventNumber();

        int getEventStackLevel();

        IStatisticApplicationStep getStep();

        [global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        string ToString();

        string toStringReverted(int i);
    }
}
