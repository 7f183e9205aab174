/*
 * Holds three references for an external variable container service: a variable container, the
 * provider's variable processor and a variable requestor. Each is kept in its own field with a
 * plain get/set pair and no checks, so a getter returns null until its setter runs, and a later
 * set replaces the earlier value. The constructor fixes the service type by passing the
 * external-container type constant to the base class.
 */
namespace dramevel.ip.bi.@base.application.variableprocessor.impl
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using global::dramevel.ip.bi.@base.application.variableprocessor;

	[Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IExternalVariableContainerServiceDescription" })]
	[Signature("Lcom/sap/ip/bi/base/application/variableprocessor/impl/VariableContainerServiceDescriptionGeneric<Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVariableContainer;>;Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVariableContainerServiceDescription;")]
	public class ExternalVariableContainerServiceDescription : VariableContainerServiceDescriptionGeneric, IExternalVariableContainerServiceDescription, IVariableContainerServiceDescriptionGeneric, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, IVariableProcessorServiceDescriptionAbstract
	{
		// Container handed in by setVariableContainer; it is stored as given and never checked for
		// null.
		private IVariableContainerBase variableContainer;

		// Processor stored by setProviderVariableProcessor and kept apart from the container
		// above.
		private IVariableProcessor providerProcessor;

		private IVariableRequestor m_variableRequestor;

		// Takes no arguments, because the service type always comes from
		// IExternalVariableContainer.SERVICE_TYPE_EXTERNAL_VAR_CONTAINER.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 169, 107 })]
		public ExternalVariableContainerServiceDescription()
			: base(IExternalVariableContainer.SERVICE_TYPE_EXTERNAL_VAR_CONTAINER)
		{
		}

		public virtual IVariableContainerBase getVariableContainer()
		{
			return this.variableContainer;
		}

		public virtual void setVariableContainer(IVariableContainerBase variableContainer)
		{
			this.variableContainer = variableContainer;
		}

		public virtual IVariableProcessor getProviderVariableProcessor()
		{
			return this.providerProcessor;
		}

		public virtual void setProviderVariableProcessor(IVariableProcessor variableProcessor)
		{
			this.providerProcessor = variableProcessor;
		}

		public virtual IVariableRequestor getVariableRequestor()
		{
			return this.m_variableRequestor;
		}

		// Replaces any requestor set before; passing null clears it.
		public virtual void setVariableRequestor(IVariableRequestor variableRequestor)
		{
			this.m_variableRequestor = variableRequestor;
		}
	}
}
