/*
 * Holds the settings that describe a variable processor service: a variable container, a provider
 * processor, a variant context name and type, and a variable requestor. Each is kept in a private
 * field behind a plain getter and setter with no checks. A getter returns null until its setter
 * has been called, and after that returns whatever was last set, null included. The service type
 * goes to the base description at construction and is not changed here.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.variableprocessor.variants;

namespace dramevel.ip.bi.@base.application.variableprocessor.impl
{
	
	[IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.base.application.variableprocessor.IVariableProcessorServiceDescriptionGeneric"})]
[IKVM.Attributes.Signature(@"<S::Lcom/sap/ip/bi/base/application/service/IService;>Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<TS;>;Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessorServiceDescriptionGeneric<TS;>;")]
	public class VariableProcessorServiceDescriptionGeneric : BaseServiceDescription, IVariableProcessorServiceDescriptionGeneric, IVariableProcessorServiceDescriptionAbstract
	{
		
		// Lets a subclass describe a service of another type while reusing the same five settings.
		[LineNumberTable(new byte[] {159, 172, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal VariableProcessorServiceDescriptionGeneric(ServiceType serviceType)
			: base(serviceType)
		{
		}

		
		
		public virtual IVariableRequestor getVariableRequestor()
		{
			return this.variableRequestor;
		}

		
		
		public virtual string getVariantContextName()
		{
			return this.contextName;
		}

		
		
		public virtual VariantContextType getVariantContextType()
		{
			return this.variantContextType;
		}

		
		// The public constructor always uses the variable-processor service type taken from
		// IVariableProcessor.
		[LineNumberTable(new byte[] {159, 179, 107})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VariableProcessorServiceDescriptionGeneric()
			: base(IVariableProcessor.SERVICE_TYPE_VARIABLE_PROCESSOR)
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

		public virtual void setVariantContextName(string contextName)
		{
			this.contextName = contextName;
		}

		
		public virtual void setVariantContextType(VariantContextType variantContextType)
		{
			this.variantContextType = variantContextType;
		}

		
		public virtual void setVariableRequestor(IVariableRequestor variableRequestor)
		{
			this.variableRequestor = variableRequestor;
		}

		
		
		private IVariableContainerBase variableContainer;

		
		// Written by setProviderVariableProcessor and read by getProviderVariableProcessor, whose
		// names differ from this field's.
		private IVariableProcessor providerProcessor;

		private string contextName;

		private VariantContextType variantContextType;

		private IVariableRequestor variableRequestor;
	}
}
