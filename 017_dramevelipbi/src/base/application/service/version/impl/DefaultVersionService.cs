/*
 * Registers the default IVersion provider: the class builds a static factory when it initializes,
 * and init hands that factory to VersionService.grantInstance so the shared singleton can obtain
 * its instance from it.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application.service.version;
using dramevel.ip.bi.@base.service.impl;
using IKVM.Attributes;
using ikvm.runtime;
namespace dramevel.ip.bi.@base.application.service.version.impl
{
	public class DefaultVersionService : VersionService
	{
		[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/version/IVersion;>;")]
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static ServiceSingleton.Factory FACTORY;

		/// <summary>
		/// Descriptive constants for subclasses and same-assembly code; ADDITIONAL_INFO is empty.
		/// </summary>
		protected internal const string DESCRIPTION = "BI Web Applications Java";

		protected internal const string ADDITIONAL_INFO = "";

		[SpecialName]
		public static void cve()
		{
		}

		[LineNumberTable(new byte[] { 159, 139, 69, 234, 79 })]
		static DefaultVersionService()
		{
			VersionService.cvd();
			FACTORY = new VersionServiceFactory();
		}

		[LineNumberTable(11)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultVersionService()
		{
		}

		[LineNumberTable(new byte[] { 159, 175, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void init()
		{
			// Whether an instance that is already installed is kept or replaced is decided by
			// ServiceSingleton.grantInstance.
			VersionService.grantInstance(FACTORY);
		}
	}
}
