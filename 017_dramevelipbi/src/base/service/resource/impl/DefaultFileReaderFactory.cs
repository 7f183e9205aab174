/*
 * Lets a ServiceSingleton build the file reader service: each create call returns a new
 * DefaultFileReaderService rooted at the path from DefaultFileReaderService.getPrivatePath.
 */
namespace dramevel.ip.bi.@base.service.resource.impl
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using dramevel.ip.bi.@base.service.impl;
	
	
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("dramevel.ip.bi.base.service.resource.impl.DefaultFileReaderService", null, null)]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap" +
		"/ip/bi/base/service/resource/IFileReader;>;")]
	[SourceFile("DefaultFileReaderService.java")]
	[global::IKVM.Attributes.InnerClassAttribute(null, default(Modifiers))]
	[Implements(new string[] {
			"dramevel.ip.bi.base.service.impl.ServiceSingleton$Factory"})]
	internal sealed class DefaultFileReaderFactory : java.lang.Object, ServiceSingleton.Factory
	{
		internal DefaultFileReaderFactory()
		{
		}
		
		public IFileReader create()
		{
			return new DefaultFileReaderService(DefaultFileReaderService.getPrivatePath());
		}
		
		// Untyped form of the factory interface, which forwards to the typed create so both paths
		// build the same kind of reader.
		object ServiceSingleton.Factory.create()
		{
			return create();
		}
	}
}
