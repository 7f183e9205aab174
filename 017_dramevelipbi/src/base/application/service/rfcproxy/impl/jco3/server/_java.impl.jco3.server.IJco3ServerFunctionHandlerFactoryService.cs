/*
 * A core service that creates server function handlers. The C# method returns object, while
 * NameSigAttribute records the Java name and a handler class as the Java return type.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.server
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.ICoreService" })]
    public interface IJco3ServerFunctionHandlerFactoryService : dramevel.ip.bi.@base.service.ICoreService
    {
        [global::IKVM.Attributes.NameSigAttribute("createJcoServerFunctionHandler", "()Ldramevel.conn.jco.server.JCoServerFunctionHandler;")]
        object createJcoServerFunctionHandler();
    }
}
