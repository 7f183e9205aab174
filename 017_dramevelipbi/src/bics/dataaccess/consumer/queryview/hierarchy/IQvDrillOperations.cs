/*
 * Modifiable list of IQvDrillOperation, per its Signature attribute, that is also an event source.
 * It adds two add overloads that build an operation from result-set data and a drill state.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IModifiableList" })]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/hierarchy/IQvDrillOperation;>;")]
	public interface IQvDrillOperations : global::dramevel.ip.bi.@base.application.@base.IModifiableList, global::java.util.List, global::java.util.Collection, global::java.lang.Iterable, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::dramevel.ip.bi.@base.@event.IEventSource
	{
		// Takes a single axis tuple element, a drill state and an int, while the other overload
		// takes a whole axis tuple and a drill state without the int.
		void @add(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds, int i);

		void @add(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds);
	}
}
