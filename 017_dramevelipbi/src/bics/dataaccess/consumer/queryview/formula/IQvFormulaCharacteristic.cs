/*
 * Formula element that refers to a selector characteristic, which can be read and replaced through
 * a getter and a setter.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaCharacteristic : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		// Takes the selector ICharacteristic rather than a query-view characteristic type.
		void setCharacteristic(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getCharacteristic();
	}
}
