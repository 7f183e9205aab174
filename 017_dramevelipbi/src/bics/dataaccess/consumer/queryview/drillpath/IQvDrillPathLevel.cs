/*
 * Represents one step of a drill path: the characteristic it belongs to and its level number.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IQvDrillPathLevel : dramevel.ip.bi.@base.application.@base.IObject
	{
		ICharacteristic getCharacteristic();

		int getLevelNumber();
	}
}
