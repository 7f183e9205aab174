/*
 * Exposes one process-wide PageObjectClassLoader through static methods that all delegate to a
 * private ServiceSingleton built for that class. The static initializer creates the singleton and
 * then reads its monitor lock, so both exist before any accessor runs. Readers call getInstance.
 * Subclasses install an instance with setInstance or setInstanceIfNotSet, grantInstance passes a
 * factory through, and release passes the reset on to the holder. The class is abstract with a
 * protected constructor, so it is used through its statics and subclasses.
 */
using System;
using IKVM.Attributes;
using java.lang;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.classloader.impl;
using dramevel.ip.bi.@base.service.impl;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.service.classloader
{
    public abstract class ClassLoaderService: java.lang.Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [SignatureAttribute("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/classloader/impl/PageObjectClassLoader;>;")]
        private static ServiceSingleton SINGLETON;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        protected internal static void hi() {}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [LineNumberTable(47)]
        public static PageObjectClassLoader getInstance()
        {
            // The cast depends on the holder containing only PageObjectClassLoader objects, and
            // the setters below accept only that type.
            return (PageObjectClassLoader)SINGLETON.getInstance();
        }

        [ObsoleteAttribute]
        protected internal static object MONITOR_LOCK
        {
            [HideFromJava]
            get
            {
                return monitorLock;
            }
        }
        /// <summary>
        /// Taken from the singleton at class initialization, so code that locks on MONITOR_LOCK
        /// uses the same object as the singleton holder.
        /// </summary>
        internal static object monitorLock;
        [LineNumberTable(new byte[]{159, 166, 244, 109})]
        static ClassLoaderService()
        {
			{
            SINGLETON = new ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PageObjectClassLoader).TypeHandle));
            // This must come after the singleton is created on the previous line, because the lock
            // is read from it.
            monitorLock = SINGLETON.getMonitorLock();
			}
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 158, 134})]
        protected internal ClassLoaderService()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
        [LineNumberTable(new byte[]{159, 172, 107})]
        protected internal static void setInstance(PageObjectClassLoader instance)
        {
            SINGLETON.setInstance(instance);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
        [LineNumberTable(40)]
        protected internal static PageObjectClassLoader setInstanceIfNotSet(PageObjectClassLoader instance)
        {
            // Returns whatever object the holder hands back, cast to the loader type.
            return (PageObjectClassLoader)SINGLETON.setInstanceIfNotSet(instance);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{4, 106})]
        public static void release()
        {
            SINGLETON.release();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(64)]
        [SignatureAttribute("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/classloader/impl/PageObjectClassLoader;>;)Lcom/sap/ip/bi/base/service/classloader/impl/PageObjectClassLoader;")]
        public static PageObjectClassLoader grantInstance(ServiceSingleton.Factory factory)
        {
            // The factory is passed through unchanged, and the holder decides how and when to
            // invoke it.
            return (PageObjectClassLoader)SINGLETON.grantInstance(factory);
        }
    }
}
