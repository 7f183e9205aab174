/*
 * Formula element that holds a constant as an untyped object. It has a getter and a setter for the
 * value, and a ValueType accessor that has no setter.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaConstant : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		object getValue();

		void setValue(object o);

		global::dramevel.ip.bi.@base.application.@base.ValueType getValueType();
	}
}
