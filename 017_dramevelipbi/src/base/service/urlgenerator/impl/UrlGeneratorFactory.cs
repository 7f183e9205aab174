/*
 * Supplies a ServiceSingleton with its instance: each create call returns a new
 * DefaultUrlGeneratorService, typed as IUrlGenerator.
 */
using java.lang;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.@base.service.urlgenerator.impl
{
	[Implements(new string[] { "dramevel.ip.bi.base.service.impl.ServiceSingleton$Factory" })]
	[EnclosingMethod("dramevel.ip.bi.base.service.urlgenerator.impl.DefaultUrlGeneratorService", null, null)]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/urlgenerator/IUrlGenerator;>;")]
	[InnerClass(null, default(Modifiers))]
	[SourceFile("DefaultUrlGeneratorService.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class UrlGeneratorFactory : Object, ServiceSingleton.Factory
	{
		// The untyped interface method forwards to the typed create below, so both paths build the
		// same kind of object.
		object ServiceSingleton.Factory.create()
		{
		    return this.create();
		}

		[LineNumberTable((ushort)14)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UrlGeneratorFactory()
		{
		}

        // Builds a fresh object on every call; keeping a single instance is left to the
        // ServiceSingleton that calls this.
        [LineNumberTable((ushort)17)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IUrlGenerator create()
        {
            return new DefaultUrlGeneratorService();
        }
    }
}
