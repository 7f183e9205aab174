/*
 * Describes a kind of hierarchy node as an info object with attributes, tied back to the hierarchy
 * it belongs to.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
	public interface IDtNodeType
		:
			dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer,
			dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject {

		IDtHierarchy getHierarchy();

		bool isTechnicalNodeType();

	}
}
