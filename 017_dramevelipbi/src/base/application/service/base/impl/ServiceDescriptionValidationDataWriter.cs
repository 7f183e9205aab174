/*
 * Describes a system service by handing the validation data writer's service type to
 * BaseSystemServiceDescription. Everything else is inherited unchanged, and the class adds no
 * state or members of its own.
 */
#pragma warning disable 109

#pragma warning restore 109
namespace dramevel.ip.bi.@base.application.service.@base.impl
{
	/// <summary>
	/// <para>The service description for the service descriptor key
	/// {@link IServiceValidationDataWriter#SERVICE_TYPE}</para>
	/// </summary>
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/base/application/service/base/IServiceValidationDataWriter;>;Lcom/sap/ip/bi/base/application/service/base/IServiceValidationDataWriterServiceDescription;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.service.base.IServiceValidationDataWriterServiceDescription" })]
	public class ServiceDescriptionValidationDataWriter : BaseSystemServiceDescription, IServiceValidationDataWriterServiceDescription
	{
		// The parameterless constructor is the only place the service type is fixed, so every
		// instance, however it is created, reports the same key.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 159, 107 })]
		public ServiceDescriptionValidationDataWriter() : base(IServiceValidationDataWriter.SERVICE_TYPE)
		{
		}
	}
}
