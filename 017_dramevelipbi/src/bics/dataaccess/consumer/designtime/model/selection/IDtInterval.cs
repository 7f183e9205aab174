/*
 * Expresses a selection component as a pair of low and high info object members, each with its own
 * setter, so one bound can change without touching the other.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection
{
	public interface IDtInterval : IDtComponent {
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getLow();

		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getHigh();

		void setLow(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember argLow);
	
		void setHigh(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember argHigh);
	}
}
