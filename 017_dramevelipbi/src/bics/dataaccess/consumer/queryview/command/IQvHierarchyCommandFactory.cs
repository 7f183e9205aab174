/*
 * Adds hierarchy commands that act on one result-set axis tuple element: toggling or setting its
 * drill state, or drilling it to a level given by number.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.command
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.command.IHierarchyCommandFactory" })]
	public interface IQvHierarchyCommandFactory : IHierarchyCommandFactory
	{
		ICommandParameterList toggleDrillState(IRsAxisTupleElement irate);

		ICommandParameterList setDrillState(IRsAxisTupleElement irate, Hierarchy.DrillState hds);

		ICommandParameterList drillToLevel(IRsAxisTupleElement irate, int i);
	}
}
