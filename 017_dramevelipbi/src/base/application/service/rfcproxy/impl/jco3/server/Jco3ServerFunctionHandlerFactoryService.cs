/*
 * Abstract base that owns one static ServiceSingleton for the handler factory interface and
 * exposes it only through static methods. Every static member forwards to that holder: setInstance
 * and setInstanceIfNotSet store an object, grantInstance hands it a factory, getInstance reads it
 * and release forwards the release call. Subclasses supply createJcoServerFunctionHandler. The
 * static constructor must have run before any forwarding call, and subclasses trigger it through
 * ensureClassInitialized.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.server
{
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.@base.service;
	using dramevel.ip.bi.@base.service.impl;
	using IKVM.Attributes;
	using ikvm.runtime;

	using java;
	using java.lang;

	[Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.impl.jco3.server.IJco3ServerFunctionHandlerFactoryService" })]
	public abstract class Jco3ServerFunctionHandlerFactoryService : CoreService, IJco3ServerFunctionHandlerFactoryService
	{
		// Shared by every subclass; created once in the static constructor and never reassigned in
		// this class.
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final), Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/application/service/rfcproxy/impl/jco3/server/IJco3ServerFunctionHandlerFactoryService;>;")]
		private static ServiceSingleton SINGLETON;

		[HideFromReflection]
		public abstract object createJcoServerFunctionHandler();
		
		// Calling this static method makes the runtime run the static constructor first, because
		// the class declares one, so SINGLETON is set afterwards.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		protected internal static void ensureClassInitialized()
		{
		}

		[LineNumberTable(22)]
		static Jco3ServerFunctionHandlerFactoryService()
		{
			// The holder is keyed by the Java class object for the interface, obtained from its
			// .NET type handle.
			SINGLETON = new ServiceSingleton(Util.getClassFromTypeHandle(typeof(IJco3ServerFunctionHandlerFactoryService).TypeHandle));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 156, 134 })]
		protected internal Jco3ServerFunctionHandlerFactoryService() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		[LineNumberTable(new byte[] { 159, 170, 107 })]
		protected internal static void setInstance(IJco3ServerFunctionHandlerFactoryService instance)
		{
			Jco3ServerFunctionHandlerFactoryService.SINGLETON.setInstance(instance);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		[LineNumberTable(38)]
		protected internal static IJco3ServerFunctionHandlerFactoryService setInstanceIfNotSet(IJco3ServerFunctionHandlerFactoryService instance)
		{
			// Returns whatever the holder gives back, cast to the interface; which object it holds
			// after the call is decided by ServiceSingleton.
			return (IJco3ServerFunctionHandlerFactoryService) Jco3ServerFunctionHandlerFactoryService.SINGLETON.setInstanceIfNotSet(instance);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final)]
		[LineNumberTable(45)]
		public static IJco3ServerFunctionHandlerFactoryService getInstance()
		{
			// The cast throws InvalidCastException if the holder returns an object that does not
			// implement the interface; null passes through.
			return (IJco3ServerFunctionHandlerFactoryService) Jco3ServerFunctionHandlerFactoryService.SINGLETON.getInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 2, 106 })]
		public static void release()
		{
			Jco3ServerFunctionHandlerFactoryService.SINGLETON.release();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(62)]
		[Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/rfcproxy/impl/jco3/server/IJco3ServerFunctionHandlerFactoryService;>;)Lcom/sap/ip/bi/base/application/service/rfcproxy/impl/jco3/server/IJco3ServerFunctionHandlerFactoryService;")]
		public static IJco3ServerFunctionHandlerFactoryService grantInstance(ServiceSingleton.Factory factory)
		{
			// The factory is passed on unchanged, and the holder's result is cast to the interface
			// before it is returned.
			return (IJco3ServerFunctionHandlerFactoryService) Jco3ServerFunctionHandlerFactoryService.SINGLETON.grantInstance(factory);
		}
	}

}
#pragma warning restore 1591
