/*
 * Declares a session-bound system service description for design-time access. The Java signature
 * types it as a service of IDesignTimeService. It holds two boolean options, one for hierarchies
 * and one for members.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime {
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/IDesignTimeService;>;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.base.application.service.ISystemServiceDescription"
     })]
    public interface IDesignTimeServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        // The getters take the are...Read form and the setters take setRead..., so each of the two
        // options has exactly one getter and one setter.
        bool areHierarchiesRead();
        bool areMembersRead();
        void setReadHierarchies(bool b);
        void setReadMembers(bool b);
    }
}
