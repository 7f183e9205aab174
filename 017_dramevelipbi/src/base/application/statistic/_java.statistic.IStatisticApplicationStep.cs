/*
 * One application step in the statistics. It gives handles by StatisticHandleType and int, a
 * finished flag, an index and a UID string. Runtimes are longs split into total, user wait, local,
 * remote, Java events, OLAP front end and data manager parts. In Java, the event lists hold
 * IStatisticEvent, except the data manager list, which holds IStatisticDataManagerEvent.
 */
namespace dramevel.ip.bi.@base.application.statistic
{
    public interface IStatisticApplicationStep
    {
        IStatisticHandle getHandle(StatisticHandleType sht, int i);

        bool isFinished();

        int getIndex();

        long getRuntime();

        long getUserWaitRuntime();

        long getLocalRuntime();

        long getRemoteRuntime();

        long getJavaEventsRuntime();

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticEvent;>;")]
        java.util.List getJavaStatisticEvents();

        long getOlapFrontEndEventsRuntime();

        long getOlapFrontEndUserWaitRuntime();

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticEvent;>;")]
        java.util.List getOlapFrontEndEvents();

        /// <summary>
        /// Returned in Java as Set&lt;StatisticHandleType&gt;, which gives the handle types that
        /// the next overload accepts.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<Lcom/sap/ip/bi/base/application/statistic/StatisticHandleType;>;")]
        java.util.Set getOlapFrontEndHandleTypes();

        /// <summary>
        /// Narrows the OLAP front end runtime to one StatisticHandleType.
        /// </summary>
        long getOlapFrontEndEventsRuntime(StatisticHandleType sht);

        long getDataManagerEventsRuntime();

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticDataManagerEvent;>;")]
        java.util.List getDataManagerDataEvent();

        string getStatisticStepUID();

        /// <summary>
        /// NameSigAttribute records the Java name toString, with a String return, for this
        /// ToString.
        /// </summary>
        [global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        string ToString();

        /// <summary>
        /// Writes into an ArrayList&lt;String&gt; supplied by the caller, with an int argument,
        /// instead of returning the text.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/ArrayList<Ljava/lang/String;>;I)V")]
        void toStringArray(java.util.ArrayList al, int i);
    }
}
