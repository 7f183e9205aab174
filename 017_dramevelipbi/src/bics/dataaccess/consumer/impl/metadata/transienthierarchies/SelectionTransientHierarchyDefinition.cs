/*
 * Wraps a provider-side selection hierarchy definition and mirrors consumer-side settings into it.
 * The constructor keeps the definition twice: once in the base class and once cast to the
 * selection-specific provider type here. setSelection turns a consumer component or component list
 * into its provider counterpart before passing it on, and setSourceHierarchyName forwards the
 * name. Both getters return the locally stored values rather than reading them from the provider.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{
	
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ISelectionTrans" +
			"ientHierarchyDefinition"})]
	public class SelectionTransientHierarchyDefinition : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchyDefinition, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ISelectionTransientHierarchyDefinition
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
				159, 172, 105, 108})]
		public SelectionTransientHierarchyDefinition(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition definition)
		: 		base(definition)
		{
			// The cast requires the definition to be a selection-specific provider definition. Any
			// other provider definition makes construction fail with a cast error.
			this.selectionHierarchyDefinition = (global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderSelectionTransientHierarchyDefinition) definition;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(36)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType getTransientHierarchyDefinitionType()
		{
			// Fixed answer: every instance of this class reports the SELECTION definition type.
			return global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.SELECTION;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
				159, 183, 135, 112, 113, 113, 117, 113, 
				113, 101, 171})]
		public virtual void setSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
		{
			// The field is assigned before the type checks, so it already holds the component when
			// the call throws for an unsupported type.
			this.selection = component;
			// Single components and component lists take separate branches. Each branch gets a
			// different provider object from its consumer wrapper and hands it to the definition
			// held by the base class.
			if (this.selection is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentBase)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent providerComponent = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentBase) this.selection).getProviderComponent();
				((global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderSelectionTransientHierarchyDefinition) this.definition).setSelection(providerComponent);
			}
			else if (this.selection is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList providerComponentList = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase) this.selection).getProviderComponentList();
				((global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderSelectionTransientHierarchyDefinition) this.definition).setSelection(providerComponentList);
			}
			else
			{
				// Components that are neither kind are rejected with IllegalArgumentException, and
				// nothing is passed to the provider definition.
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException());
			}
		}
		
		public virtual string getSourceHierarchyName()
		{
			// Null until setSourceHierarchyName is called, because the constructor does not copy a
			// name from the provider.
			return sourceHierarchyName;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
				12, 108, 103})]
		public virtual void setSourceHierarchyName(string sourceHierarchyName)
		{
			// The name is forwarded to the provider first. If that call throws, the local field is
			// not updated and the getter still returns the previous value.
			this.selectionHierarchyDefinition.setSourceHierarchyName(sourceHierarchyName);
			this.sourceHierarchyName = sourceHierarchyName;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent getSelection()
		{
			return selection;
		}


		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderSelectionTransientHierarchyDefinition selectionHierarchyDefinition;

		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent selection;

		private string sourceHierarchyName;
	}
}
