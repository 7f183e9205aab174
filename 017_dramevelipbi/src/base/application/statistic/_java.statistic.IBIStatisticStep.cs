/*
 * A statistics step. It carries its ids, OLAP and data manager event lists typed
 * List<IStatisticEvent> in Java, and an OLAP user wait runtime as a long. It is bound to an
 * IStatisticApplicationStep by bindToApplicationStep and read back by getApplicationStep.
 */
namespace dramevel.ip.bi.@base.application.statistic
{
    public interface IBIStatisticStep
    {
        IBIStepIds getStepIds();

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticEvent;>;")]
        java.util.List getOlapEvents();

        long getOlapUserWaitRuntime();

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticEvent;>;")]
        java.util.List getDataManagerEvents();

        void bindToApplicationStep(IStatisticApplicationStep isas);

        IStatisticApplicationStep getApplicationStep();
    }
}
