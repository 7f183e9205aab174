/*
 * Describes the variable container service. The constructor fixes the service type to the
 * container's SERVICE_TYPE through the base description, and a container handle string is carried
 * alongside it.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/resource/bi/selector/variableprocessor/IProviderVariableContainer;>;Lcom/sap/ip/bi/bics/dataaccess/resource/bi/selector/variableprocessor/IProviderVariableContainerServiceDescription;")]
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor.IProviderVariableContainerServiceDescription"})]
	public class ProviderVariableContainerServiceDescription : BaseSystemServiceDescription, IProviderVariableContainerServiceDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject
	{
		// Null until setVariableContainerHandle is called; the setter stores whatever it is given,
		// including null, without checks.
		private string handle;

		public virtual string getVariableContainerHandle()
		{
			return handle;
		}

		// Takes no arguments, so the handle must be set separately after construction.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 161, 107 })]
		public ProviderVariableContainerServiceDescription()
		    : base(IProviderVariableContainer.SERVICE_TYPE)
		{
		}

		public virtual void setVariableContainerHandle(string handle)
		{
			this.handle = handle;
		}
	}
}
