/*
 * A core service wrapped around server calls. The before, execute and after hooks each take an
 * IServerCallProxy, and separate checks report whether a call exists or is mocked. Validators can
 * be added, removed by instance or by string, and listed either all together or for one string. It
 * also registers a session id string and switches a fix-id-to-page flag.
 */
namespace dramevel.ip.bi.@base.application.service.validator
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.ICoreService" })]
    public interface IServerCallListenerService : dramevel.ip.bi.@base.service.ICoreService
    {
        void beforeServerCall(IServerCallProxy iscp);

        bool executeServerCall(IServerCallProxy iscp);

        void afterServerCall(IServerCallProxy iscp);

        bool hasServerCall(IServerCallProxy iscp);

        bool isServerCallMockOn(IServerCallProxy iscp);

        void registerSessionId(string s);

        void addServerCallValidator(IServerCallValidator iscv);

        void setEnableFixIdToPage(bool b);

        void removeServerCallValidator(IServerCallValidator iscv);

        void removeServerCallValidator(string s);

        // Obsolete and returns a single validator. getValidators for the same string returns a
        // Java List<IServerCallValidator>.
        [global::System.Obsolete]
        IServerCallValidator getValidator(string s);

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/service/validator/IServerCallValidator;>;")]
        java.util.List getValidators(string s);

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/service/validator/IServerCallValidator;>;")]
        java.util.List getValidators();
    }
}
