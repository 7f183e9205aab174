/*
 * Builds the standard operation collection by nesting three modifiers and handing the outermost
 * one to AbstractTdOperationCollection. TdCollectionModifierNoDuplicates is the innermost layer,
 * which may be seeded with an existing collection. TdCollectionModifierEvents wraps it together
 * with the event source, and TdCollectionModifierChangeTracker wraps that. Every call made through
 * the base class enters the change tracker first. The two constructors differ only in whether the
 * innermost layer starts empty or from an existing collection.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations
{
	[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/AbstractTdOperationCollection<TT;>;")]
	public class TdOperationCollection : dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.AbstractTdOperationCollection, global::java.util.Collection
	{
		[LineNumberTable(11)]
		[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>(Lcom/sap/ip/bi/base/event/IEventSourceBase;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;")]
		private static dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection createCollection(dramevel.ip.bi.@base.@event.IEventSourceBase a)
		{
			// Nesting is outermost first: the tracker sees each call before the event layer, which
			// sees it before the innermost layer, so reordering these constructors changes which
			// layer observes a call first.
			return (dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection)new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdCollectionModifierChangeTracker((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdCollectionModifierEvents((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdCollectionModifierNoDuplicates(), a));
		}

		[LineNumberTable(15)]
		[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>(Ljava/util/Collection<TT;>;Lcom/sap/ip/bi/base/event/IEventSourceBase;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;")]
		private static dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection createCollection(global::java.util.Collection a, dramevel.ip.bi.@base.@event.IEventSourceBase b)
		{
			// Same chain, but the innermost layer is built from the given collection; how any
			// duplicates already in it are handled is up to TdCollectionModifierNoDuplicates.
			return (dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection)new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdCollectionModifierChangeTracker((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdCollectionModifierEvents((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdCollectionModifierNoDuplicates(a), b));
		}

		/// <summary>
		/// Starts with an empty chain that reports to eventSource.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 161, 108
		})]
		public TdOperationCollection(dramevel.ip.bi.@base.@event.IEventSourceBase eventSource) : base(createCollection(eventSource))
		{
		}

		/// <summary>
		/// Seeds the innermost layer with existingCollection and keeps the same event and tracking
		/// layers.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 165, 109
		})]
		[Signature("(Ljava/util/Collection<TT;>;Lcom/sap/ip/bi/base/event/IEventSourceBase;)V")]
		public TdOperationCollection(global::java.util.Collection existingCollection, dramevel.ip.bi.@base.@event.IEventSourceBase eventSource) : base(createCollection(existingCollection, eventSource))
		{
		}

		/// <summary>
		/// Routed to the inherited Equals and GetHashCode, which compare and hash only the wrapped
		/// chain.
		/// </summary>
		[HideFromJava]
		bool global::java.util.Collection.Equals(object a)
		{
			return Equals(a);
		}

		[HideFromJava]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}
	}
}
