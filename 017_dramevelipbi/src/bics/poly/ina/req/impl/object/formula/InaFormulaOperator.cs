/*
 * Holds one formula operator: an operator type and its argument list. Both are fixed at
 * construction and exposed only through getters. The argument list is wrapped read-only, so
 * holders of this object cannot change it through getArguments.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.formula;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula{

[Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaOperator"})]
public class InaFormulaOperator : java.lang.Object, IInaFormulaOperator
{
	// A read-only view, not a copy. Changes the caller later makes to the list it passed in still
	// show here, while adding or removing through getArguments throws
	// UnsupportedOperationException.
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/formula/IInaFormulaObject;>;")]
	private List /* java.util.List */ arguments;
	[Modifiers(Modifiers.Public)]
	[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/formula/IInaFormulaObject;>;")]
	public virtual List /* java.util.List */ getArguments(){ return arguments;}

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private InaFormulaOperatorType /* dramevel.ip.bi.bics.poly.ina.internal.reqresp.type.InaFormulaOperatorType */ operatorType;
	[Modifiers(Modifiers.Public)]
	public virtual InaFormulaOperatorType /* dramevel.ip.bi.bics.poly.ina.internal.reqresp.type.InaFormulaOperatorType */ getOperatorType(){ return operatorType;}

	[LineNumberTable(new byte[] {
		159, 158, 104, 108, 103
	})]
	[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/formula/IInaFormulaObject;>;Lcom/sap/ip/bi/bics/poly/ina/internal/reqresp/type/InaFormulaOperatorType;)V")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public InaFormulaOperator(List /* java.util.List */ arguments, InaFormulaOperatorType /* dramevel.ip.bi.bics.poly.ina.internal.reqresp.type.InaFormulaOperatorType */ operatorType)
	{
		
		// Collections.unmodifiableList throws NullPointerException on a null list, so arguments
		// must be non-null, while operatorType may be null.
		this.arguments = Collections.unmodifiableList(arguments);
		this.operatorType = operatorType;
	}
}
}
