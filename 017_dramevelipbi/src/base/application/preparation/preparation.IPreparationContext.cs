/*
 * Holds preparation steps for an object that is both an event source and bound to a session. Steps
 * are added one by one and read by int index or through an iterator, which Java types as
 * Iterator<IPreparationStep>. The parameterless executePreparationSteps runs them together.
 * getPreparationExecutorsOfSteps returns an IUnmodifiableList typed in Java to
 * IPreparationExecutor.
 */
namespace dramevel.ip.bi.@base.application.preparation
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.event.IEventSource", "dramevel.ip.bi.base.service.session.ISessionBoundObject" })]
    public interface IPreparationContext : dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        bool addPreparationStep(IPreparationStep ips);

        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/preparation/IPreparationExecutor;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getPreparationExecutorsOfSteps();

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Iterator<Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;")]
        java.util.Iterator iterator();

        IPreparationStep getPreparationStep(int i);

        void executePreparationSteps();
    }
}
