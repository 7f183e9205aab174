/*
 * Wraps one info object member as a selection component that can be read and replaced through get
 * and set.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection
{
	public interface IDtSingleMember : IDtComponent {

		void set(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member);

		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember get();
	}
}
