/*
 * Provides a hierarchy for a query view. It extends the selector hierarchy provider and keeps the
 * selection object it is given as its query view. It creates query-view node types and builds a
 * result-set sorting object only when one is first requested. That sorting object is built from
 * the "RESULT_SET_SORTING" sub-structure of the hierarchy's state, and the hierarchy registers
 * itself to receive the object's STATE_CHANGED events.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy
{
	[global::IKVM.Attributes.Implements(new global::System.String[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy" })]
	public class ProviderQvHierarchy : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{

		// Stays null until getResultSetSorting is first called. After that it holds the one
		// sorting instance that later calls return.
		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy.ProviderQvHierarchySorting resultSetSorting;

		// Set by the constructor from the selection object, and handed to the sorting object when
		// that object is created.
		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView queryView;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 245, 46, 231, 83, 109 })]
		public ProviderQvHierarchy(global::dramevel.ip.bi.@base.application.service.ISystemService service, global::System.Int32 handle, global::System.Int32 abapVersion, global::dramevel.ip.bi.@base.@event.IEventSource childRelationModificationSource, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderCharacteristic characteristic, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject selectionObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy mdHierarchy, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state) : base(service, childRelationModificationSource, characteristic, mdHierarchy, handle, abapVersion, metaData, state) 
		{
			this.resultSetSorting = null;
			// The selection object must be a ProviderQueryView: the C# cast throws
			// InvalidCastException for any other type, while a null passes through as null.
			this.queryView = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView) selectionObject);
		}

		// Overrides the base factory hook so that node types for this hierarchy are query-view
		// node types. The node type receives the same service, metadata, state and abapVersion,
		// plus this hierarchy as its owner.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(52)]
		protected internal override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType createNodeType(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state) 
		{
			return new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy.ProviderQvNodeType(this.service, metaData, state, this, abapVersion);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 10, 107, 127, 13, 145 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchySorting getResultSetSorting() 
		{
			// The sorting object is created lazily. Because registration sits inside this branch,
			// the hierarchy is added as a STATE_CHANGED listener once per instance, not on every
			// call.
			if(this.resultSetSorting == null)   {
				this.resultSetSorting = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy.ProviderQvHierarchySorting(this.queryView, this.characteristic, this.state.getStructure("RESULT_SET_SORTING"));
				this.resultSetSorting.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			return this.resultSetSorting;
		}
	}
}
