/*
 * Declares a session-bound system service description that carries one name string through setName
 * and getName.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea {
    /// <summary>
    /// The C# interface is not generic. This attribute keeps the Java type argument IDataArea,
    /// which is what the described service is typed as, so Java-aware tooling can still see it.
    /// </summary>
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IDataArea;>;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.base.application.service.ISystemServiceDescription"
     })]
    public interface IDataAreaServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        void setName(string s);
        string getName();
    }
}
