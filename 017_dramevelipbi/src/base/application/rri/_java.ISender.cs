/*
 * Describes an rri sender. It has flags for plain and generic sending, a Java List<IReceiver> of
 * receivers, a generic processing call that returns IResult, and a check on sub-component
 * receivers.
 */
namespace dramevel.ip.bi.@base.application.rri
{
    public interface ISender
    {
        bool isRRISender();

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
        java.util.List getRRIReceivers();

        bool isGenericRRISender();

        IResult processGenericRRI();

        bool subComponentsHaveDifferentRRIReceivers();
    }
}
