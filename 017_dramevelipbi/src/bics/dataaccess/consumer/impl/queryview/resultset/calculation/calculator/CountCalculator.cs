/*
 * Counts the data cells fed to it through addDataCell for a list calculation and returns the count
 * as an INTEGER calculation value. By default every cell whose value exception is not NULL is
 * counted. With nonZero set, only cells with a NORMAL exception count. The running count lives in
 * the inherited value. reset clears it, and compute returns it, or the factory's null value if
 * nothing was added since the last reset.
 */
using System;
using System.ComponentModel;
using ikvm.@internal;




namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator" })]
	public class CountCalculator : DetailCalculatorSiblingsOnly, IResultValueCalculator
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool nonZero;

		



		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 136, 67, 105, 103 })]
		public CountCalculator(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory, bool nonZero)
			: base(valueFactory)
		{
			this.nonZero = nonZero;
		}




		[global::IKVM.Attributes.HideFromReflection]
		protected internal new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue value
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return base.value;
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				base.value = value;
			}
		}

		



		[global::IKVM.Attributes.HideFromReflection]
		protected internal new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return base.valueFactory;
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				base.valueFactory = value;
			}
		}



		[global::IKVM.Attributes.HideFromReflection]
		protected internal override void compute(int columns, int rows, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			base.compute(columns, rows, dataCells, numberOfNotNullDataCells);
		}

		
		// Clearing the value makes compute() return the factory's null value until the next
		// addDataCell.
		public override void reset()
		{
			value = null;
		}

		





		// Always returns false. The value is (re)created before any cell is checked, so after even
		// one rejected cell compute() returns that fresh value rather than the null value. Example
		// with nonZero false and cells NORMAL, NULL, NORMAL: the count ends at 2.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 127, 1, 215, 123, 162, 112, 156 })]
		public override bool addDataCell(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase dataCell)
		{
			// A value whose exception is NULL is replaced by a fresh INTEGER value before counting
			// continues.
			if (value == null || (object)value.getValueException() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL)
			{
				value = valueFactory.createValue(dramevel.ip.bi.@base.application.@base.ValueType.INTEGER, false);
			}
			if (nonZero && (object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getValueException() != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL)
			{
				return false;
			}
			if ((object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getValueException() != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL)
			{
				// Adds one to the current count.
				value.setValue(value.getValue() + 1f);
			}
			return false;
		}

		





		// Returns the running count, or the factory's null value when no cell has been added since
		// the last reset.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 11, 107, 142 })]
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue compute()
		{
			if (value == null)
			{
				return valueFactory.getNullValue();
			}
			return value;
		}

		





		// Ignores referenceDataCell and delegates to the four-argument compute.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 23, 108 })]
		public override void compute(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase referenceDataCell, int columns, int rows, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			compute(columns, rows, dataCells, numberOfNotNullDataCells);
		}

		
		// This calculator keeps no state container.
		protected internal override bool hasStateContainer()
		{
			return false;
		}

		




		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public override int getReferenceDataCellLevel()
		{
			return base.getReferenceDataCellLevel();
		}

		




		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override bool requiresReferenceDataCell()
		{
			return base.requiresReferenceDataCell();
		}

		



		[global::IKVM.Attributes.HideFromReflection]
		protected internal override object getStateContainer()
		{
			return base.getStateContainer();
		}

		



		[global::IKVM.Attributes.HideFromReflection]
		protected internal override void setState(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue value)
		{
			base.setState(value);
		}

		



		[global::IKVM.Attributes.HideFromReflection]
		protected internal override void setState(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue value, object stateContainer)
		{
			base.setState(value, stateContainer);
		}
	}
}
