/*
 * Produces a "first value" list calculation over detail cells. addDataCell captures a value from
 * the first accepted cell, and compute() returns it, or the factory's null value if no cell was
 * accepted. A string-typed cell sets the factory's undefined value instead. Cells with a NULL
 * value exception are rejected, and with nonZero set, any exception other than NORMAL is rejected.
 * reset clears the captured value so the calculator can run again.
 */
using java;
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator {
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator"
	})]
	public class FirstCalculator : DetailCalculatorSiblingsOnly, IResultValueCalculator {
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 137, 163, 105,
			103
		})]
		public FirstCalculator(IListCalculationValueFactory valueFactory, bool nonZero) : base(valueFactory) {
			// When true, only cells whose value exception is NORMAL can supply the first value.
			this.nonZero = nonZero;
		}
		[HideFromReflection]
		protected internal ListCalculationValue value {
			[HideFromJava]
			get {
				return base.value;
			}
			[HideFromJava]
			set {
				base.value = value;
			}
		}
		[HideFromReflection]
		protected internal IListCalculationValueFactory valueFactory {
			[HideFromJava]
			get {
				return base.valueFactory;
			}
			[HideFromJava]
			set {
				base.valueFactory = value;
			}
		}
		[HideFromReflection]
		protected internal override void compute(int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells) {
			base.compute(columns, rows, dataCells, numberOfNotNullDataCells);
		}
		public override void reset() {
			value = null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 183, 112, 113, 194, 123, 194, 112, 162, 107,
			147
		})]
		public override bool addDataCell(IRsDataCellBase dataCell) {
			// A string cell overwrites any value already captured, and this check runs before the
			// exception checks. For cells 5, "x", 7 the result is undefined: the undefined value
			// is non-null, so 7 is never captured.
			if (((IRsDataCellBaseValues)dataCell).getBaseValueType().isString()) {
				value = valueFactory.getUndefinedValue();
				return true;
			}
			// Returning false marks the cell as not accepted.
			if (nonZero && (object)((IRsDataCellCoreValues)dataCell).getValueException() != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL) {
				return false;
			}
			// Reached only when nonZero is false; NULL cells are still rejected, while other
			// non-NORMAL exceptions are accepted.
			if ((object)((IRsDataCellCoreValues)dataCell).getValueException() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL) {
				return false;
			}
			// Only the first accepted cell creates the value. For accepted cells 5 then 7, the
			// value comes from 5, and 7 still returns true.
			if ((object)value == null) {
				value = valueFactory.createValue(dataCell, true);
			}
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			17, 107, 142
		})]
		public override ListCalculationValue compute() {
			// No accepted cell since the last reset yields the factory's null value, never null
			// itself.
			if ((object)value == null) {
				return valueFactory.getNullValue();
			}
			return value;
		}
		// Reports no state container, so this calculator keeps no separate per-run state object.
		protected internal override bool hasStateContainer() {
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			37, 108
		})]
		public override void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells) {
			// The reference cell is ignored; the result depends only on the cell grid and count.
			compute(columns, rows, dataCells, numberOfNotNullDataCells);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable((ushort)1)]
		public override int getReferenceDataCellLevel() {
			return base.getReferenceDataCellLevel();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override bool requiresReferenceDataCell() {
			return base.requiresReferenceDataCell();
		}
		[HideFromReflection]
		protected internal override object getStateContainer() {
			return base.getStateContainer();
		}
		[HideFromReflection]
		protected internal override void setState(ListCalculationValue calculationValue) {
			base.setState(calculationValue);
		}
		[HideFromReflection]
		protected internal override void setState(ListCalculationValue calculationValue, object stateContainer) {
			base.setState(calculationValue, stateContainer);
		}
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool nonZero;
	}
}
