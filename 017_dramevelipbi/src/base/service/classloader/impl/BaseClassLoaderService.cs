/*
 * Registers the standard factory for the shared class loader. The static initializer first calls
 * the base class hook and then builds a PageObjectClassLoaderFactory, and init hands that factory
 * to ClassLoaderService.grantInstance. The constructor is private, so the class is used only
 * through init.
 */
using IKVM.Attributes;
using java.lang;
using dramevel.ip.bi.@base.service.classloader;
using dramevel.ip.bi.@base.service.impl;
namespace dramevel.ip.bi.@base.service.classloader.impl
{
    public class BaseClassLoaderService: ClassLoaderService
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [SignatureAttribute("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/classloader/impl/PageObjectClassLoader;>;")]
        private static ServiceSingleton.Factory FACTORY;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void hj() {}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 174, 107})]
        public static void init()
        {
            // Calling this static method forces the static initializer to run first, so FACTORY is
            // already set when it is passed on.
            ClassLoaderService.grantInstance(FACTORY);
        }
        [LineNumberTable(new byte[]{159, 139, 133, 234, 72})]
        static BaseClassLoaderService()
        {
            ClassLoaderService.hi();
            FACTORY = new PageObjectClassLoaderFactory();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 166, 134})]
        private BaseClassLoaderService()
        {
        }
    }
}
