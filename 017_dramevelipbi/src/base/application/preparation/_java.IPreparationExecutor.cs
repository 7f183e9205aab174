/*
 * Runs preparation steps either one at a time or as a list, which the Java signature types as
 * List<? extends IPreparationStep>.
 */
namespace dramevel.ip.bi.@base.application.preparation
{
    public interface IPreparationExecutor
    {
        void executePreparationStep(IPreparationStep ips);

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        void executePreparationSteps(java.util.List l);
    }
}
