/*
 * Computes result aggregation for one characteristic and one aggregation type over a data cell.
 * calculate first uses isApplicable to confirm that the base structure checks pass and the cell
 * has no detail calculation. It then collects calculation bands per level from both axes and feeds
 * every row-band and column-band pair to an AggregationResultCalculator. The isCompatible
 * overrides narrow the base checks: result members match only when their aggregation type equals
 * the one this calculator was built with.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.aggregation
{
	public class AggregationCalculator : ResultSetCalculator
	{ 
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private QvCharacteristic characteristic;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private QvCharacteristicResultAggregationType aggregation;


		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{159, 178, 105, 103, 103})]
		public AggregationCalculator(IResultSetBaseInt resultSet, QvCharacteristic characteristic, QvCharacteristicResultAggregationType aggregation) : base(resultSet)
		{
			this.characteristic = characteristic;
			this.aggregation = aggregation;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{1, 108, 127, 2, 114, 112, 186, 130})]
		public override bool isCompatible(IRsAxisTuple tuple)
		{
			if (base.isCompatible(tuple))
			{
				// Only tuples whose axis is the same object as the characteristic's axis are
				// inspected further. Null tuples, tuples on any other axis and non-result members
				// pass once the base check has. Example: a result member of this characteristic
				// aggregated with a different type makes the tuple incompatible.
				if (tuple != null && tuple.getAxis().getAxis() == this.characteristic.getAxis())
				{
					IQvCharacteristicMember member = tuple.getElement(this.characteristic).getCharacteristicMember();
					if (member.getType().isResult())
					{
						if (((IQvCharacteristicMemberResult)member).getAggregationType() == aggregation)
						{
							return true;
						}
						return false;
					}
				}
				return true;
			}
			return false;
		}

		internal virtual QvCharacteristic getCharacteristic()
		{
			return characteristic;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{15, 108, 103, 112, 154, 130})]
		public override bool isCompatible(IRsAxisTupleElement element)
		{
			if (base.isCompatible(element))
			{
				IQvCharacteristicMember member = element.getCharacteristicMember();
				// Unlike the tuple overload, this checks the element's member against the
				// aggregation type whatever characteristic it belongs to.
				if (member.getType().isResult())
				{
					if (((IQvCharacteristicMemberResult)member).getAggregationType() == aggregation)
					{
						return true;
					}
					return false;
				}
				return true;
			}
			return false;
		}

		internal virtual QvCharacteristicResultAggregationType getAggregation()
		{
			return aggregation;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{159, 185, 107, 153})]
		protected internal override bool isApplicable()
		{
			if (base.isApplicable())
			{
				// A cell with any detail calculation other than NONE is not aggregated here, even
				// when every structure check passes.
				if (dataCell.getDetailCalculation() == DataCell.DetailCalculation.NONE)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		[LineNumberTable(new byte[]{53, 103, 231, 72, 105, 109, 104, 106, 111, 105, 104, 111, 104, 112, 19, 12, 236, 61, 235, 61, 235, 79}), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/calculation/calculator/ICalculator;Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/calculation/CalculationBand;>;>;Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/calculation/CalculationBand;>;>;)V")]
		private void calculateBands(ICalculator calculator, List rowBands, List columnBands)
		{
			int rows = rowBands.size();
			// Column levels run from the last index down, and within each column level the row
			// levels also run from last to first, while bands inside a level run forward. Example:
			// two row levels and two column levels give the pairs (column 1, row 1), (column 1,
			// row 0), (column 0, row 1), (column 0, row 0). Within each pair, every band of one
			// level is combined with every band of the other.
			for (int i = columnBands.size() - 1; i >= 0; i += -1)
			{
				List list = (List)columnBands.get(i);
				int cols = list.size();
				for (int j = rows - 1; j >= 0; j += -1)
				{
					List rowList = (List)rowBands.get(j);
					int rrows = rowList.size();
					for (int k = 0; k < cols; k++)
					{
						CalculationBand cb = (CalculationBand)list.get(k);
						for (int l = 0; l < rrows; l++)
						{
							CalculationBand rb = (CalculationBand)rowList.get(l);
							calculator.calculate(resultSet, j, rb, i, cb);
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{27, 107, 119, 183, 104, 109, 104, 104, 109, 168, 109, 106, 130})]
		protected internal override bool calculate()
		{
			if (isApplicable())
			{
				AggregationCalculationBand rows = new AggregationCalculationBand(resultSet.getRowsAxis(), this);
				AggregationCalculationBand columns = new AggregationCalculationBand(resultSet.getColumnsAxis(), this);
				ArrayList columnBands = new ArrayList(20);
				((List)columnBands).add(new ArrayList(1));
				columns.getSubBandsPerLevel(0, (List)columnBands);
				ArrayList rowBands = new ArrayList(20);
				((List)rowBands).add(new ArrayList(1));
				rows.getSubBandsPerLevel(0, (List)rowBands);
				AggregationResultCalculator calc = new AggregationResultCalculator(this);
				calculateBands(calc, (List)rowBands, (List)columnBands);
				return true;
			}
			return false;
		}

		[LineNumberTable(139), MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Produces the characteristic name, a space and the aggregation name.
			return new StringBuilder(java.lang.String.valueOf((object)characteristic.getName())).append(" ").append(aggregation.getName()).ToString();
		}



	}
}
