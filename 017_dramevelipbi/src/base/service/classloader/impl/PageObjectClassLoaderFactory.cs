/*
 * Supplies the ServiceSingleton factory that builds a PageObjectClassLoader and registers with it
 * the class loader that loaded BaseClassLoaderService. The typed create does the work, and the
 * untyped create required by the Factory interface forwards to it.
 */
namespace dramevel.ip.bi.@base.service.classloader.impl{
    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.base.service.impl.ServiceSingleton$Factory"})]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synchronized)]
    [IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/classloader/impl/PageObjectClassLoader;>;")]
    [IKVM.Attributes.SourceFile("BaseClassLoaderService.java")]
    [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.None)]
    [IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.base.service.classloader.impl.BaseClassLoaderService", null, null)]
    internal sealed class PageObjectClassLoaderFactory : java.lang.Object, dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory
    {
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 159, 134, 117})]
  public  PageObjectClassLoader create()
  {
    // Each call builds and returns a new loader.
    PageObjectClassLoader loader = new PageObjectClassLoader();
    // The class loader is looked up through the BaseClassLoaderService type, not through this
    // factory's own type.
    loader.addClassLoader(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.service.classloader.impl.BaseClassLoaderService).TypeHandle).getClassLoader());
    return loader;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(14)]
  internal  PageObjectClassLoaderFactory()
  {
    
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(1)]
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
  object dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory.create()
  {
    
    // Satisfies the untyped Factory interface, whose create returns object, by returning the same
    // loader the typed create builds.
    return this.create();
  }

    }
}
