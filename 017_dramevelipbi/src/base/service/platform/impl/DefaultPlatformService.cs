/*
 * Makes a default platform implementation available through PlatformService. The static
 * constructor runs PlatformService.staticInit and then builds a PlatformServiceFactory, and init
 * passes that factory to PlatformService.grantInstance. The platform identifies itself as
 * "DEFAULT" and supplies no exception helper.
 */
namespace dramevel.ip.bi.@base.service.platform.impl
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using global::dramevel.ip.bi.@base.service.impl;

	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.service.platform.IPlatform" })]
	public class DefaultPlatformService
		: global::dramevel.ip.bi.@base.service.platform.PlatformService
		, global::dramevel.ip.bi.@base.service.platform.IPlatform
		, ICoreService
	{
		[LineNumberTable(new byte[] { 159, 169, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void init()
		{
			// Because init is a static member, the static constructor has already run by this
			// point, so FACTORY is set before it is handed over.
			PlatformService.grantInstance(FACTORY);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/platform/IPlatform;>;")]
		private static global::dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory FACTORY;

		[MethodImpl(MethodImplOptions.NoInlining)] [global::System.Runtime.CompilerServices.SpecialName] public static void jdf() {}

		[LineNumberTable(14)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultPlatformService()
		{
		}

		[LineNumberTable(new byte[] { 159, 138, 69, 234, 69 })]
		static DefaultPlatformService()
		{
			PlatformService.staticInit();
			FACTORY = new dramevel.ip.bi.@base.service.platform.impl.PlatformServiceFactory();
		}
		
		public override string getLocalizationKeySuffix()
			{
				return "";
			}

		public override string getPlatform()
		{
			return "DEFAULT";
		}
		
		public override IExceptionHelper getExceptionHelper()
		{
			// Callers receive null and must cope with having no exception helper.
			return null;
		}
	}
}
