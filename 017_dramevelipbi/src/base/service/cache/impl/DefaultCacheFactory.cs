/*
 * Factory for a service singleton that builds the default cache. Each create call returns a new
 * DefaultCache, and the untyped interface method forwards to the typed one.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.@base.service.cache.impl
{
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/cache/ICache;>;")]
	[EnclosingMethod("dramevel.ip.bi.base.service.cache.impl.DefaultCacheService", (string)null, (string)null)]
	[InnerClass((string)null, 0)]
	[SourceFile("DefaultCacheService.java")]
	internal sealed class DefaultCacheFactory : java.lang.Object, dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory
	{
		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DefaultCacheFactory()
		{
		}

		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ICache create()
		{
			return new DefaultCache();
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		object dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory.create()
		{
			// Both entry points share one way of building the cache.
			return create();
		}
	}
}
