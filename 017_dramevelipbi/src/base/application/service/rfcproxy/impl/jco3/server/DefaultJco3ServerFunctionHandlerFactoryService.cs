/*
 * Registers a default factory with the shared singleton holder of its base class. The static
 * constructor first forces the base class's static setup, then builds a
 * ServerFunctionHandlerFactoryServiceFactory into FACTORY. init() passes that factory to the base
 * class's grantInstance, which decides which instance the holder keeps.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.server
{
    using System.Runtime.CompilerServices;
    using ikvm.runtime;
    using dramevel.ip.bi.@base.service;
    using dramevel.ip.bi.@base.service.impl;
    using IKVM.Attributes;

	using java;
	using java.lang;

	public class DefaultJco3ServerFunctionHandlerFactoryService : Jco3ServerFunctionHandlerFactoryService
	{
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final), Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/rfcproxy/impl/jco3/server/IJco3ServerFunctionHandlerFactoryService;>;")]
		private static ServiceSingleton.Factory FACTORY;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static new void ensureClassInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 172, 102 })]
		protected internal DefaultJco3ServerFunctionHandlerFactoryService() : base()
		{
		}

		[LineNumberTable(new byte[] { 159, 139, 69, 234, 69 })]
		static DefaultJco3ServerFunctionHandlerFactoryService()
		{
			// The empty call makes the runtime run the base class's static constructor, so its
			// SINGLETON exists before init() reaches it.
			Jco3ServerFunctionHandlerFactoryService.ensureClassInitialized();
			FACTORY = new ServerFunctionHandlerFactoryServiceFactory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 165, 107 })]
		public static void init()
		{
			// The instance returned by grantInstance is discarded; callers obtain the service
			// through the base class's getInstance.
			Jco3ServerFunctionHandlerFactoryService.grantInstance(FACTORY);
		}

		[LineNumberTable(35)]
		[NameSig("createJcoServerFunctionHandler", "()Ldramevel.conn.jco.server.JCoServerFunctionHandler;")]
		public override object createJcoServerFunctionHandler()
		{
			throw new NoClassDefFoundError("dramevel.ip.bi.base.application.service.rfcproxy.impl.jco3.server.Jco3ServerFunctionHandler");
		}
	}

}
#pragma warning restore 1591
