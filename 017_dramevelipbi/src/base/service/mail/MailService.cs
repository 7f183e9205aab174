/*
 * Abstract base for mail services that keeps one shared IMailService in a static ServiceSingleton,
 * built with the IMailService interface class. Its static methods only forward to that holder and
 * cast the results back to IMailService. Subclasses implement the mail side: they build and send
 * IMailMessage objects and hold the transport protocol, host and user settings through abstract
 * accessors.
 */
namespace dramevel.ip.bi.@base.service.mail{

[global::IKVM.Attributes.Implements(new string[] {
    "dramevel.ip.bi.base.service.mail.IMailService"
    })]
public abstract class MailService : global::dramevel.ip.bi.@base.service.CoreService, global::dramevel.ip.bi.@base.service.mail.IMailService
{
    // Being static, this one holder is shared by every MailService subclass, so any subclass that
    // calls setInstance writes to the same place.
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/mail/IMailService;>;")]
    private static global::dramevel.ip.bi.@base.service.impl.ServiceSingleton SINGLETON;
    
    // Subclasses return the message object, and sendMail takes an IMailMessage as its only
    // argument.
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract global::dramevel.ip.bi.@base.service.mail.IMailMessage createMail();
    
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract void sendMail(global::dramevel.ip.bi.@base.service.mail.IMailMessage p0);
    
    // The transport protocol, host and user are each kept by the subclass through a setter with a
    // matching getter.
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract void setTransportProtocol(global::dramevel.ip.bi.@base.service.mail.IMailService.Protocol p0);
    
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract global::dramevel.ip.bi.@base.service.mail.IMailService.Protocol getTransportProtocol();
    
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract void setHost(string p0);
    
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract string getHost();
    
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract void setUser(string p0);
    
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract string getUser();
    
    // Calling this empty method still makes the static constructor run first, which creates
    // SINGLETON.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    protected internal static void initializeStatics() {}
    [global::IKVM.Attributes.LineNumberTable(25)]
    static MailService() {
        // The holder is built from the IMailService interface type, converted from its .NET type
        // handle. Because this static constructor runs before any static member of MailService is
        // used, SINGLETON exists before the first forwarding call.
        SINGLETON = new global::dramevel.ip.bi.@base.service.impl.ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.service.mail.IMailService).TypeHandle));
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 159, 134
    })]
    protected internal MailService() : 
            base() {
    }
    
    // Forwards the instance to the shared holder. ServiceSingleton decides what happens when an
    // instance is already set.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 173, 107
    })]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    protected internal static void setInstance(global::dramevel.ip.bi.@base.service.mail.IMailService instance) {
        SINGLETON.setInstance(instance);
    }
    
    // Returns whatever the holder gives back, cast to IMailService, not the argument itself.
    // Callers should therefore use the returned value.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(41)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    protected internal static global::dramevel.ip.bi.@base.service.mail.IMailService setInstanceIfNotSet(global::dramevel.ip.bi.@base.service.mail.IMailService instance) {
        return (global::dramevel.ip.bi.@base.service.mail.IMailService)SINGLETON.setInstanceIfNotSet(instance);
    }
    
    // The explicit cast throws InvalidCastException if the holder returns an object that does not
    // implement IMailService.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    [global::IKVM.Attributes.LineNumberTable(48)]
    public static global::dramevel.ip.bi.@base.service.mail.IMailService getInstance() {
        return (global::dramevel.ip.bi.@base.service.mail.IMailService)SINGLETON.getInstance();
    }
    
    // The new modifier hides a member with the same name inherited from CoreService. This version
    // acts only on MailService's own SINGLETON.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    5, 106
    })]
    public new static void release() {
        SINGLETON.release();
    }
    
    // Hands the factory to the holder and casts its result to IMailService. Like release, it hides
    // a member with the same name from CoreService.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(65)]
    [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/mail/IMailService;>;)Lcom/sap/ip/bi/base/service/mail/IMailService;")]
    public new static global::dramevel.ip.bi.@base.service.mail.IMailService grantInstance(global::dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory) {
        return (global::dramevel.ip.bi.@base.service.mail.IMailService)SINGLETON.grantInstance(factory);
    }
}

}
