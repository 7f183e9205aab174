/*
 * Formula element that wraps an arbitrary object together with a FormulaSignatureElement naming
 * its kind and a value type. It is also an IObject, so it can travel wherever application objects
 * are expected.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement", "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IQvFormulaObject : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		// The object is untyped, so check getObjectType before casting it.
		object getObject();

		void setObject(object o);

		void setObjectType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FormulaSignatureElement qffdfse);

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FormulaSignatureElement getObjectType();

		global::dramevel.ip.bi.@base.application.@base.ValueType getValueType();
	}
}
