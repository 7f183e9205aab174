/*
 * Builds ICommandParameterList objects that sort a characteristic by member presentation, by
 * attribute presentation, by selection, or by hierarchy. The first three take a Sorting.Direction,
 * and sorting by hierarchy takes only the characteristic.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.command;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.command
{
	public interface ISortCommandFactory
	{
		/// <summary>
		/// The member and attribute variants both take a Presentation. The attribute variant also
		/// takes the IAttribute, the same type that ISorting.getAttributes lists.
		/// </summary>
		global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingByMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction sd);

		global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingByAttribute(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute ia, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction sd);

		global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingBySelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction sd);

		global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingByHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);
	}
}
