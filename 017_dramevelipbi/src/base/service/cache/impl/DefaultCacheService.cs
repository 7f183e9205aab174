/*
 * Gives access to a cache instance built by a default factory. The static constructor first forces
 * CacheService's own static initialisation and then stores a DefaultCacheFactory.
 * getInstanceWithDefault hands that factory to CacheService.grantInstance.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.cache.impl
{
    public class DefaultCacheService : CacheService
    {
        [Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/cache/ICache;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory FACTORY;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void triggerStaticInit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(34)]
        public static ICache getInstanceWithDefault()
        {
            return CacheService.grantInstance(FACTORY);
        }

        [LineNumberTable(new byte[] { 159, 139, 101, 234, 69 })]
        static DefaultCacheService()
        {
            // Calling the empty triggerStaticInit makes CacheService's static constructor run
            // before FACTORY is created.
            CacheService.triggerStaticInit();
            FACTORY = new DefaultCacheFactory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(11)]
        public DefaultCacheService()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 167, 102 })]
        public static void init()
        {
            // The returned cache is discarded; init only runs the same grantInstance call up
            // front.
            getInstanceWithDefault();
        }

        /// <summary>
        /// There is nothing to release here, so shutdown does nothing.
        /// </summary>
        public override void serviceShutdown()
        {
        }
    }
}
