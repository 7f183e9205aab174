/*
 * Declares the internal drill-operations contract: a list-like collection that raises events,
 * whose entries are run against a result set through execute and extended through a four-argument
 * add.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperations"})]
	public interface IQvDrillOperationsInternal: dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperations, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource
	{
		// Marked new, so any member with the same signature in the base interfaces is hidden for
		// callers of this type; the argument is the IResultSetBase declared in the resultset file.
		new void execute(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase irsb);
		new void execute(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase irsb, bool b);
		// Takes a tuple element and a Hierarchy.DrillState, which are the same two types
		// IResultSetBase.drillDown receives, plus an int and a flag.
		new void @add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate, dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds, int i, bool b);
	}
}
