/*
 * Wraps a provider-side multi transient hierarchy definition on the consumer side and keeps one
 * root selection element, either an operator or a nested definition. The expected order is to
 * build operators with createTransientHierarchySelectionOperator, install one tree root with
 * setRootElement, and then call transferDefinition or getProviderDefinition. Those calls copy the
 * root's provider counterpart onto the provider definition. The root is held only in this object
 * until such a transfer, so changing it later has no provider effect until the next transfer.
 * validate reports false until a root has been set.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;


	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IMultiTransientHierarchyDefinition" })]
	public class MultiTransientHierarchyDefinition : dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchyDefinition, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IMultiTransientHierarchyDefinition, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement
	{
		
		// Consumer-side root of the selection tree. It stays null until setRootElement is called,
		// and while null, transfers leave the provider's root as it was and validate returns
		// false.
		private dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement rootElement;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 5, 108, 112, 113, 103, 117, 150 })]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition transferDefinitionInternal() 
		{
			// The inherited definition field holds the object passed to the constructor, which is
			// typed as a multi definition, so this cast matches how the object was built.
			dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderMultiTransientHierarchyDefinition providerMultiHierarchy = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderMultiTransientHierarchyDefinition)(object)this.definition;
			// The two branches test separate consumer types. A root of any other type, or a null
			// root, matches neither branch, and nothing is set on the provider.
			if(this.rootElement is dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchySelectionOperator) 
			{
				dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySelectionOperator providerOperator = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchySelectionOperator)(object)this.rootElement).getProviderOperator();
				providerMultiHierarchy.setRootElement(providerOperator);
			}
			else if(this.rootElement is dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchyDefinition) 
			{
				// When the root is itself a MultiTransientHierarchyDefinition,
				// getProviderDefinition is the override below. That override runs
				// transferDefinitionInternal on the nested object first, so a tree of nested multi
				// definitions is pushed down depth-first in one call.
				dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition providerDefinition = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchyDefinition)(object)this.rootElement).getProviderDefinition();
				providerMultiHierarchy.setRootElement(providerDefinition);
			}
			// The provider definition is returned whether or not a root was transferred, so a
			// non-null result does not mean a root is in place.
			return providerMultiHierarchy;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 103 })]
		public MultiTransientHierarchyDefinition(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderMultiTransientHierarchyDefinition definition) : 
				base(definition)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(31)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType getTransientHierarchyDefinitionType() 
		{
			return dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.MULTI;
		}
		
		public virtual void setRootElement(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement rootElement) 
		{
			this.rootElement = rootElement;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement getRootElement() 
		{
			return this.rootElement;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(46)]
		public virtual bool transferDefinition() 
		{
			// Returns false only when the wrapped definition is null, because
			// transferDefinitionInternal returns that cast object unchanged. It does not report
			// whether a root was set.
			dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition providerDefinition = this.transferDefinitionInternal();
			if(providerDefinition != null) 
			{
				return true;
			}
			return false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(67)]
		public override dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition getProviderDefinition() 
		{
			// Overrides the base accessor so that every read of the provider definition also
			// pushes the current root first.
			return this.transferDefinitionInternal();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 22, 114, 103 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionOperator createTransientHierarchySelectionOperator(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.MultiTransientHierarchySelectionOperator @operator) 
		{
			// The provider definition creates the operator, and the result is wrapped in a
			// consumer operator. The new operator is not attached to this definition, so the
			// caller must pass it, or a tree containing it, to setRootElement.
			dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderMultiTransientHierarchyDefinition providerDef = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderMultiTransientHierarchyDefinition)(object)this.definition;
			dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySelectionOperator providerOperator = providerDef.createProviderSelectionOperator(@operator);
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchySelectionOperator selectionOperator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchySelectionOperator(providerOperator);
			return selectionOperator;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 29, 107, 130 })]
		public override bool validate() 
		{
			// The definition is valid only with a root; otherwise the answer is whatever the
			// root's own validate returns.
			if(this.rootElement == null) 
			{
				return false;
			}
			return this.rootElement.validate();
		}
	}
}
