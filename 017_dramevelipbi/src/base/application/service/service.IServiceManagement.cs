/*
 * Creates, shares and releases services for a session. Each call takes either an
 * IServiceDescription or a ServiceType, together with an object argument. The Java signatures of
 * the generic overloads return the S of IServiceDescription<S>, while C# sees IService, so callers
 * cast to the concrete service. The multiple-service calls take lists of descriptions or services,
 * with one object or with a list of objects. getLastServiceCreationError exposes the most recent
 * creation error.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.session.ISessionBoundObject" })]
    public interface IServiceManagement : dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        void releaseService(IService @is, object o);

        // Takes the same description and object as createService, and the Java signature returns
        // the same S.
        [global::IKVM.Attributes.SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/service/IService;>(Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;Ljava/lang/Object;)TS;")]
        IService getShareableService(IServiceDescription isd, object o);

        [global::IKVM.Attributes.SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/service/IService;>(Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;Ljava/lang/Object;)TS;")]
        IService createService(IServiceDescription isd, object o);

        // Adds a bool, recorded as Z in the Java signature, to the two-argument form.
        [global::IKVM.Attributes.SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/service/IService;>(Lcom/sap/ip/bi/base/application/service/IServiceDescription<TS;>;Ljava/lang/Object;Z)TS;")]
        IService createService(IServiceDescription isd, object o, bool b);

        // Marked obsolete. The IServiceDescription overloads keep the generic return type in Java,
        // and these ServiceType forms do not.
        [global::System.Obsolete]
        IService createService(ServiceType st, object o);

        [global::System.Obsolete]
        IService createService(ServiceType st, object o, bool b);

        // Adds a bool to the two-argument releaseService.
        void releaseService(IService @is, object o, bool b);

        IServiceCreationError getLastServiceCreationError();

        string getClientName();

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IServiceDescription;>;Ljava/lang/Object;)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;")]
        java.util.List createAndPrepareMultipleService(java.util.List l, object o);

        // Takes a List<Object> for the second argument instead of one object shared by every
        // description.
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IServiceDescription;>;Ljava/util/List<Ljava/lang/Object;>;)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;")]
        java.util.List createAndPrepareMultipleService(java.util.List l1, java.util.List l2);

        // Releases services from a list bounded as List<? extends IService>, against one object
        // or, in the next overload, a list of objects.
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;Ljava/lang/Object;)V")]
        void releaseAndPrepareMultipeSerices(java.util.List l, object o);

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;Ljava/util/List<Ljava/lang/Object;>;)V")]
        void releaseAndPrepareMultipeSerices(java.util.List l1, java.util.List l2);
    }
}
