/*
 * Keeps one shared ICache instance in a static ServiceSingleton tied to the ICache type. The
 * static constructor builds that singleton before any static member can run. Every static method
 * passes straight through to it, so setting, reading, granting and releasing all act on the same
 * holder. Subclasses place an instance with setInstance or setInstanceIfNotSet, and callers read
 * it with getInstance or obtain it through grantInstance with a factory.
 */
namespace dramevel.ip.bi.@base.service.cache {
    
    public abstract class CacheService : dramevel.ip.bi.@base.service.CoreService {
        /// <summary>
        /// The body is empty, but because the class has an explicit static constructor, calling any
        /// static member first runs that constructor, so SINGLETON is set once this call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
        public static void triggerStaticInit()
        {
        }

        
        /// <summary>
        /// A single holder that every subclass and caller shares, because it is static on this base
        /// class; no static method here reads or writes any other state.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/bas" +
            "e/service/cache/ICache;>;")]
        private static dramevel.ip.bi.@base.service.impl.ServiceSingleton SINGLETON;
        
        /// <summary>
        /// The body is empty, so a call has no effect beyond running the static constructor before
        /// it, as with any static member here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName()]
        protected internal static void cts() {
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(24)]
        static CacheService() {
            // The ICache class object is passed in, so the holder is bound to that type; it is
            // built here so it exists before setInstance, getInstance or grantInstance can be
            // reached.
            CacheService.SINGLETON = new dramevel.ip.bi.@base.service.impl.ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICache).TypeHandle));
        }
        
        /// <summary>
        /// The constructor is protected and keeps no state, because all cache state sits in the
        /// static SINGLETON rather than in instances.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 158, 134}
        )]
        protected internal CacheService() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 172, 107}
        )]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)28)]
        protected internal static void setInstance(ICache instance) {
            // The instance is handed to the shared holder unchanged, so the holder decides what
            // happens if one was already set.
            CacheService.SINGLETON.setInstance(instance);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(40)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)28)]
        protected internal static ICache setInstanceIfNotSet(ICache instance) {
            // The holder returns an object that is cast back to ICache; which instance it returns,
            // the one passed in or one already held, is decided by ServiceSingleton.
            return ((ICache)(CacheService.SINGLETON.setInstanceIfNotSet(instance)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)25)]
        [IKVM.Attributes.LineNumberTableAttribute(47)]
        public static ICache getInstance() {
            // The cast to ICache matches the type the holder was built with in the static
            // constructor.
            return ((ICache)(CacheService.SINGLETON.getInstance()));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                4, 106}
        )]
        public static void release() {
            // Release is passed to the same holder that getInstance reads, so it affects every
            // caller of this class.
            CacheService.SINGLETON.release();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip" +
            "/bi/base/service/cache/ICache;>;)Lcom/sap/ip/bi/base/service/cache/ICache;")]
        [IKVM.Attributes.LineNumberTableAttribute(64)]
        public static ICache grantInstance(dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory) {
            // The factory is passed through unchanged, and the holder's result is cast to ICache
            // as in getInstance.
            return ((ICache)(CacheService.SINGLETON.grantInstance(factory)));
        }
    }
}
