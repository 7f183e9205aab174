/*
 * Formula element that wraps a single query-view characteristic member, which can be read and
 * replaced.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaCharacteristicMember : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		// Unlike IQvFormulaCharacteristic, this element refers to one member rather than to a
		// whole characteristic.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getMember();

		void setMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember iqcm);
	}
}
