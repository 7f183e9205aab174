/*
 * Holds the process-wide IUrlGenerator in one static ServiceSingleton built for the IUrlGenerator
 * interface type, and exposes static methods that hand it out, replace it or release it. Every
 * static method delegates to SINGLETON, and where a value comes back it is cast to IUrlGenerator,
 * so an object of another type stored there fails with an invalid cast at that point. Concrete
 * subclasses supply the three URL-building methods and register themselves through the protected
 * setters. The lock object is fetched from SINGLETON once, when the class is first initialised.
 */
using System;

namespace dramevel.ip.bi.@base.service.urlgenerator
{
    [IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.base.service.urlgenerator.IUrlGenerator"})]
    public abstract class UrlGeneratorService : dramevel.ip.bi.@base.service.CoreService, dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator, dramevel.ip.bi.@base.service.ICoreService
    {
        // Initialised in its declaration, which C# runs before the static constructor body, so it
        // already exists when monitorLock is read from it there.
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/urlgenerator/IUrlGenerator;>;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static readonly dramevel.ip.bi.@base.service.impl.ServiceSingleton SINGLETON = new dramevel.ip.bi.@base.service.impl.ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator).TypeHandle));
        
        // Set once by the static constructor from SINGLETON.getMonitorLock(). It is internal, so
        // code in the same assembly can read it without going through the obsolete MONITOR_LOCK
        // property.
        internal static object monitorLock;

        [IKVM.Attributes.HideFromReflection]
        public abstract string getLauncherUrl(dramevel.ip.bi.@base.parameter.IParameterList activationParameters);

        [IKVM.Attributes.HideFromReflection]
        public abstract string getLauncherUrl(dramevel.ip.bi.@base.parameter.IParameterList activationParameters, string bookmark);

        [IKVM.Attributes.HideFromReflection]
        public abstract string get2x3xLauncherUrl(dramevel.ip.bi.@base.parameter.IParameterList sessionParameters);

        // Marked obsolete. It returns the same object as monitorLock and does no locking itself.
        [System.ObsoleteAttribute]
        public static object MONITOR_LOCK {
            [IKVM.Attributes.HideFromJava]
            get {
                return monitorLock;
            }
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {159, 166, 244, 109})]
        static UrlGeneratorService() {
            monitorLock = SINGLETON.getMonitorLock();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 158, 134})]
        protected internal UrlGeneratorService() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 172, 107})]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        protected internal static void setInstance(dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator instance) {
            // Protected, so only subclasses can register an implementation. The argument is passed
            // to SINGLETON unchanged.
            SINGLETON.setInstance(instance);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(40)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        protected internal static dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator setInstanceIfNotSet(dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator instance) {
            // The result is whatever SINGLETON.setInstanceIfNotSet returns, cast back to
            // IUrlGenerator. A null result passes the cast as null.
            dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator urlGenerator = (dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator) SINGLETON.setInstanceIfNotSet(instance);
            return urlGenerator;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(47)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator getInstance() {
            dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator urlGenerator = (dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator) SINGLETON.getInstance();
            return urlGenerator;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {4, 106})]
        public static void release() {
            // Public, so any caller can release the shared instance, not only subclasses.
            SINGLETON.release();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(64)]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/urlgenerator/IUrlGenerator;>;)Lcom/sap/ip/bi/base/service/urlgenerator/IUrlGenerator;")]
        public static dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator grantInstance(dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory) {
            // The factory is passed through to SINGLETON untouched. This method adds only the cast
            // of the returned object.
            dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator urlGenerator = (dramevel.ip.bi.@base.service.urlgenerator.IUrlGenerator) SINGLETON.grantInstance(factory);
            return urlGenerator;
        }
    }
}
