/*
 * Holds the characteristics of one axis as a restricted modifiable list, set up from the axis and
 * a list of characteristics. getList returns them as a java.util.List, and removeNoCheck is a
 * separate removal path beside the normal list operations.
 */
using List = java.util.List;

using IRestrictedModifiableListBase = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	public interface IQvAxisCharacteristicsInternal :
			IRestrictedModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableListBase
	{
		List getList();

		bool removeNoCheck(IQvCharacteristicInternal characteristic);

		void setupQvAxisCharacteristics(IQvAxisInternal axis, List characteristics);
	}
}
