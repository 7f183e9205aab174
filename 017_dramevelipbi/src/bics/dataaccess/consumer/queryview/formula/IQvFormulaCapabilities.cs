/*
 * Serves as the entry point for formula editing on a query view. It lists formula members and
 * creates new ones, checks dependencies between formulas, and removes, disables or enables them.
 * It also reports the operators, value types and variables available for building formulas. The
 * operator, value type and variable lists are unmodifiable, while formula members come in a
 * modifiable list.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	public interface IQvFormulaCapabilities
	{
		/// <summary>
		/// Per the Signature attribute, the elements are IQvCharacteristicMember, not IQvFormula.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getFormulaMembers();

		/// <summary>
		/// Per the Signature attribute, the returned java.util.List holds IQvFormula elements.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormula;Z)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormula;>;")]
		global::java.util.List checkFormulaDependencies(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula iqf, bool b);

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula createFormulaMember();

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$FormulaOperator;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getOperators();

		bool supportsNewFormulas();

		bool hasFormulaMembers();

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/base/ValueType;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getValueTypes();

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/variables/IVariable;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getVariables();

		bool removeFormula(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula iqf, bool b);

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getMemberPresentationForInputString();

		/// <summary>
		/// Disabling takes an IDomReader alongside the string key, while enableFormula takes only
		/// the key.
		/// </summary>
		bool disableFormula(string s, global::dramevel.ip.bi.@base.service.xml.IDomReader idr);

		bool enableFormula(string s);
	}
}
