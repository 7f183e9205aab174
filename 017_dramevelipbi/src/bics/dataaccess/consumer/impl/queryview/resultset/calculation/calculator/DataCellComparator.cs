/*
 * Adapts a comparator over IRsDataCellBase result-set cells to the untyped java.util.Comparator
 * contract: the object-typed compare below casts both arguments and passes them to the
 * IRsDataCellBase overload of compare, which decides the order.
 */
using System;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using ikvm.runtime;

#pragma warning disable 109

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	[Implements(new string[] {
		"java.util.Comparator"
	})]
	[SourceFile("BaseCalculator.java")]
	[Signature("Ljava/lang/Object;Ljava/util/Comparator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IRsDataCellBase;>;")]
	[Modifiers(Modifiers.Super)]
	internal sealed partial class DataCellComparator : java.lang.Object, Comparator
	{
		[LineNumberTable(67)]
		internal DataCellComparator()
		{
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public int compare(object a, object b)
		{
			// A non-null argument that is not an IRsDataCellBase makes the cast throw
			// InvalidCastException before any comparison runs.
			return compare((IRsDataCellBase)a, (IRsDataCellBase)b);
		}
	}
}
