/*
 * Supplies the object that a ServiceSingleton factory hands out for the server call listener
 * service. The untyped interface method forwards to the typed create(), so both return the same
 * kind of object. Each call builds a new DefaultServerCallListenerService, and whether that object
 * is then reused is decided by the caller, not here.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.service.impl;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.application.service.validator.impl
{
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/validator/IServerCallListenerService;>;")]
	[EnclosingMethod("dramevel.ip.bi.base.application.service.validator.impl.DefaultServerCallListenerService", (string)null, (string)null)]
	[InnerClass((string)null, 0)]
	[Modifiers(Modifiers.Super)]
	[SourceFile("DefaultServerCallListenerService.java")]
	[Implements(new string[] { "dramevel.ip.bi.base.service.impl.ServiceSingleton$Factory" })]
	internal sealed class DefaultServerCallListenerServiceFactory : java.lang.Object, ServiceSingleton.Factory
	{
		[LineNumberTable((ushort)19)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DefaultServerCallListenerServiceFactory()
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		object ServiceSingleton.Factory.create()
		{
			// Forwarding to the typed overload keeps a single place where the service is
			// constructed.
			return create();
		}

		[LineNumberTable((ushort)22)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IServerCallListenerService create()
		{
			DefaultServerCallListenerService.asf();
			return new DefaultServerCallListenerService();
		}
    }
}
