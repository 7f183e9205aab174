/*
 * Read-only step of a drill path. It exposes a characteristic member with its name and member
 * type, a node type name, the characteristic, and an associated hierarchy name.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
	public interface IQvDrillPathElement
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember();

		string getCharacteristicMemberName();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getCharacteristicMemberType();

		string getNodeTypeName();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic();

		string getAssociatedHierarchyName();
	}
}
