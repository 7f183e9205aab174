/*
 * Computes the maximum over data cells passed in one at a time through addDataCell, keeping the
 * running maximum in the inherited value object. Dates are compared by order, and time spans and
 * plain values by size, with the later or larger value replacing the stored one. A numeric winner
 * also brings its currency unit and, except for percentages, its decimal places and precision. A
 * string-typed cell makes the result undefined, and cells with NULL or, with nonZero set, any
 * exception other than NORMAL are skipped. compute returns the factory's null value when no cell
 * was taken, and reset clears the state for reuse.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using ikvm.@internal;
    using java;
    using dramevel.ip.bi.@base.application.@base;
    
    /// <summary>
    /// Keeps its whole state in the inherited value field, so it reports no separate state
    /// container.
    /// </summary>
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calcu" +
        "lator.IResultValueCalculator"})]
    public class MaxCalculator : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.DetailCalculatorSiblingsOnly, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator
    {
        // When true, only cells whose value exception is NORMAL are taken into account.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool nonZero;
        
        // Passes through to the base class field that holds the running maximum.
        [IKVM.Attributes.HideFromReflection]
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue value
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return base.value;
            }
            [IKVM.Attributes.HideFromJava]
            set
            {
                base.value = value;
            }
        }
        
        // Passes through to the base class factory used to build undefined, null and initial
        // values.
        [IKVM.Attributes.HideFromReflection]
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return base.valueFactory;
            }
            [IKVM.Attributes.HideFromJava]
            set
            {
                base.valueFactory = value;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 136, 67, 105, 103 })]
        public MaxCalculator(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory, bool nonZero)
          : base(valueFactory)
        {
            this.nonZero = nonZero;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 184, 112, 113, 162, 123, 162, 112, 162, 98, 107, 140, 127, 7, 115, 101, 107, 127, 24, 145, 112, 118, 145, 101, 120, 113, 113, 107, 113, 241, 69 })]
        public override bool addDataCell(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase dataCell)
        {
            // A string-typed cell makes the maximum undefined; this is the only case where the
            // method returns true.
            if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues) dataCell).getBaseValueType().isString())
            {
                this.value = this.valueFactory.getUndefinedValue();
                return true;
            }
            // With nonZero set, any exception state other than NORMAL excludes the cell.
            if (this.nonZero && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getValueException() != dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL)
                return false;
            // NULL cells are always skipped, whatever nonZero is.
            if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getValueException() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL)
                return false;
            dramevel.ip.bi.@base.application.@base.ValueType valueType = (dramevel.ip.bi.@base.application.@base.ValueType) null;
            if (this.value != null)
                valueType = this.value.getValueType();
            // The first accepted cell, or a date-based maximum that still has no date, creates a
            // new value from the cell instead of comparing.
            if (this.value == null || valueType.isDateBased() && this.value.getDate() == null)
                this.value = this.valueFactory.createValue(dataCell, true);
            else if (valueType.isDateBased())
            {
                // A cell's date replaces the stored one only if it is non-null and strictly later;
                // equal dates keep the existing value.
                if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getDate() != null && (this.value.getDate() == null || ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getDate().CompareTo(this.value.getDate()) > 0))
                    this.value.setDate(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getDate());
            }
            else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
            {
                // Time spans are compared strictly, so an equal span leaves the stored value
                // unchanged.
                if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getTimeSpan() > this.value.getTimeSpan())
                    this.value.setTimeSpan(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getTimeSpan());
            }
            else if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getValue() > this.value.getValue())
            {
                // Strictly greater only, e.g. a stored 5 and a cell of 7 gives 7, while a second
                // cell of 7 changes nothing; the currency unit is taken from the winning cell.
                this.value.setValue(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getValue());
                this.value.setCurrencyUnit(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues) dataCell).getCurrencyUnit());
                // For percentages the decimal places and precision of the first value stay in
                // place.
                if (valueType != dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
                {
                    this.value.setDefaultDecimalPlaces(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell) dataCell).getDefaultDecimalPlaces());
                    this.value.setNumericalPrecision(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell) dataCell).getNumericalPrecision());
                }
            }
            // Every cell that was taken or skipped returns false.
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 39, 107, 142 })]
        public override dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue compute()
        {
            // Null means no cell has been taken since construction or the last reset, so the
            // factory's null value is returned.
            if (this.value == null)
                return this.valueFactory.getNullValue();
            return this.value;
        }
        
        [IKVM.Attributes.HideFromReflection]
        protected internal override void compute(int columns, int rows, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
        {
            base.compute(columns, rows, dataCells, numberOfNotNullDataCells);
        }
        
        public override void reset()
        {
            this.value = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue) null;
        }
        
        // Reports no state container, matching the fact that all state lives in the value field.
        protected internal override bool hasStateContainer()
        {
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 59, 108 })]
        public override void compute(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase referenceDataCell, int columns, int rows, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
        {
            // The reference data cell is ignored; the four-argument compute is used as is.
            this.compute(columns, rows, dataCells, numberOfNotNullDataCells);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public override int getReferenceDataCellLevel()
        {
            return base.getReferenceDataCellLevel();
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public override bool requiresReferenceDataCell()
        {
            return base.requiresReferenceDataCell();
        }
        
        [IKVM.Attributes.HideFromReflection]
        protected internal override object getStateContainer()
        {
            return base.getStateContainer();
        }
        
        [IKVM.Attributes.HideFromReflection]
        protected internal override void setState(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue state)
        {
            base.setState(state);
        }
        
        [IKVM.Attributes.HideFromReflection]
        protected internal override void setState(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue state, object stateContainer)
        {
            base.setState(state, stateContainer);
        }
    }
}
