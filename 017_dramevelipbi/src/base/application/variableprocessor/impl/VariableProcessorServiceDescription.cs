/*
 * A concrete service description for the variable processor that adds no state or behaviour of its
 * own. Everything it does comes from VariableProcessorServiceDescriptionGeneric, and instances can
 * be handed out wherever the listed description interfaces are expected.
 */
using dramevel.ip.bi.@base.application.service;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.variableprocessor.impl
{
	[Signature("Lcom/sap/ip/bi/base/application/variableprocessor/impl/VariableProcessorServiceDescriptionGeneric<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessor;>;Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessorServiceDescription;")]
	[Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IVariableProcessorServiceDescription" })]
	public class VariableProcessorServiceDescription : VariableProcessorServiceDescriptionGeneric, dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessorServiceDescription, IVariableProcessorServiceDescriptionGeneric, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IVariableProcessorServiceDescriptionAbstract
	{
		// The parameterless constructor passes nothing to the base, so the service type and any
		// other setup come from the base class's own parameterless constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 155, 102 })]
		public VariableProcessorServiceDescription()
		{
		}
	}
}
