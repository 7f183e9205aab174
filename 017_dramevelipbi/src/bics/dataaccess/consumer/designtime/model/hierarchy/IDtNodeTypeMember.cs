/*
 * Represents one member of a node type, linking it to its node and resolving each attribute of the
 * node type to the matching attribute member.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
	public interface IDtNodeTypeMember : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember {
		IDtNodeType getInfoObject();
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute attribute);
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode getNode();
	}
}
