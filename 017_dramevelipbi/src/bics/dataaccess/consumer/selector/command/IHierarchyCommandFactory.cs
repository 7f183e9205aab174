/*
 * Builds ICommandParameterList objects for hierarchy changes. The target is an IMdHierarchy, an
 * ICharacteristic or an IHierarchy, depending on the method.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.@base.command;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.command
{
	public interface IHierarchyCommandFactory
	{
		/// <summary>
		/// The two set overloads differ only by the extra int; both take the IMdHierarchy and a
		/// bool.
		/// </summary>
		global::dramevel.ip.bi.@base.command.ICommandParameterList @set(global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy imh, bool b);

		global::dramevel.ip.bi.@base.command.ICommandParameterList @set(global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy imh, bool b, int i);

		global::dramevel.ip.bi.@base.command.ICommandParameterList setState(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, bool b);

		/// <summary>
		/// Takes an int level, like IDrillManagerNode.drillToLevel.
		/// </summary>
		global::dramevel.ip.bi.@base.command.ICommandParameterList setDrillLevel(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic, int i);

		global::dramevel.ip.bi.@base.command.ICommandParameterList setNodeAlignment(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy ih, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment a);
	}
}
