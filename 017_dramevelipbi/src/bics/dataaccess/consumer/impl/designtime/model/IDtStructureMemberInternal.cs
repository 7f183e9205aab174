/*
 * Adds an internal integer identifier to a structure member.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	public interface IDtStructureMemberInternal : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructureMember {

		int getInternalId();
	}
}
