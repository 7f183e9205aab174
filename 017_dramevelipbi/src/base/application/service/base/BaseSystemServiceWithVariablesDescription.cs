/*
 * Adds a variable container slot to the system service description. The constructor hands the
 * service type to BaseSystemServiceDescription. The one IVariableContainerBase reference is stored
 * by setVariableContainer and returned unchanged by getVariableContainer.
 */
namespace dramevel.ip.bi.@base.application.service.@base
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.ISystemServiceWithVariablesDescription" })]
	[global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/base/application/service/ISystemService;>Lcom/sap/ip/bi/base/applic" +
		"ation/service/base/BaseSystemServiceDescription<TT;>;Lcom/sap/ip/bi/base/applic" +
		"ation/service/ISystemServiceWithVariablesDescription<TT;>;")]
	public class BaseSystemServiceWithVariablesDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.application.service.IServiceWithVariablesDescription
	{
		// Null until setVariableContainer is called. Nothing here creates a container, so
		// getVariableContainer returns null on a fresh description.
		private dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase variableContainer;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 164, 103 })]
		protected internal BaseSystemServiceWithVariablesDescription(global::dramevel.ip.bi.@base.application.service.ServiceType serviceType)
			: base(serviceType)
		{
			// empty
		}
		
		public virtual dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase getVariableContainer()
		{
			return variableContainer;
		}
		
		// Replaces the reference with no null check, so passing null clears it.
		public virtual void setVariableContainer(dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase variableContainer)
		{
			this.variableContainer = variableContainer;
		}
	}
}
