/*
 * Holds a variable's evaluated values in display and plain form, each available as strings or as
 * doubles. It also carries a list of TdPoint locations and a link back to the ITdFormulaVariable
 * that produced it.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	public interface ITdVariableResult
	{
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		global::java.util.List getDisplayValuesAsString();
		
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		global::java.util.List getValuesAsString();
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
		global::java.util.List getPointLocations();
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable getVariable();
		
		/// <summary>
		/// All four value lists are raw lists. The attributes mark their elements as String or
		/// Double, so cast each entry on read.
		/// </summary>
		[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
		global::java.util.List getDisplayValuesAsDouble();
		
		[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
		global::java.util.List getValuesAsDouble();
	}
}
