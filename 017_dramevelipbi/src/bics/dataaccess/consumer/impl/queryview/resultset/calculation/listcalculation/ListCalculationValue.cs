/*
 * Holds one value taking part in a list calculation, in a form that can be read like a result-set
 * data cell. A value is created from a value type, seeded from an existing data cell, or copied
 * from another value; each constructor first puts in the NULL exception and -1 for precision,
 * decimal places and scaling, then fills only what its source provides. Which payload field
 * matters depends on valueType: calculatedDate for calendar days, calculatedTime for time spans,
 * calculatedValue and calculatedLong for the numeric types. getValueException re-derives NORMAL or
 * ZERO from that payload on every call, while completion is answered by the shared ListCalculator.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation {
    using System.Runtime.CompilerServices;
    using java.util;
    using static dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using java;
    using dramevel.ip.bi.@base.application.@base;
    using IKVM.Attributes;
    
    
    [ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calcul" +
                "ation.listcalculation.IListCalculationValue"})]
    public class ListCalculationValue : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValue, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues {
        
        // Stored state of the value; a stored NORMAL or ZERO is only a starting point that
        // getValueException replaces by inspecting the payload, while any other state is returned
        // as stored.
        private dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException;
        
        // -1 means unset; filled by the type-based defaults, copied from a numeric data cell, or
        // set through setNumericalPrecision.
        private int numericalPrecision;
        
        private int defaultDecimalPlaces;
        
        // Only filled from a numeric data cell or a copy; no setter changes it.
        private int defaultScalingFactor;
        
        // Shared with copies; isCompleted asks it, so every value built on the same calculator
        // gives the same answer.
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculator listCalculator;
        
        private bool dataCellScalingAndDecimals;
        
        // Owned per instance: the copy constructor clones it so a change to one value's Date does
        // not reach the other.
        private java.util.Date calculatedDate;
        
        private long calculatedTime;
        
        private double calculatedValue;
        
        private long calculatedLong;
        
        // Reference shared with copies rather than cloned.
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit currencyUnit;
        
        private dramevel.ip.bi.@base.application.@base.ValueType valueType;
        
        public virtual IRsCurrencyUnit getCurrencyUnit() {
            return this.currencyUnit;
        }
        
        public virtual void setCurrencyUnit(IRsCurrencyUnit currencyUnit) {
            this.currencyUnit = currencyUnit;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(84)]
        public virtual ListCalculationValue getCopy() {
            // Goes through the copy constructor, so the date is cloned while the calculator and
            // currency unit are shared.
            return new ListCalculationValue(this);
        }
        
        public virtual ValueType getValueType() {
            return this.valueType;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                160, 94, 159, 1, 112, 107, 134, 114, 
                134, 112, 109, 134, 123, 134, 134})]
        public virtual ValueException getValueException() {
            // Only a stored NORMAL or ZERO is recomputed from the payload: a stored ZERO whose
            // calculatedValue is now 5.0 reports NORMAL, and a stored NORMAL holding 3E-12 reports
            // ZERO.
            if ((object)this.valueException == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL || (object)this.valueException == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO) {
                if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY) {
                    // A calendar day without a date reads as NULL even though the stored state
                    // said NORMAL or ZERO.
                    if ((object)this.calculatedDate == (object)null) {
                        return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
                    }
                    else {
                        // A date at 0 milliseconds since the epoch counts as zero.
                        if (this.calculatedDate.getTime() == 0) {
                            return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
                        }
                    }
                }
                else {
                    if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN) {
                        // A time span counts as zero only when it is exactly 0.
                        if (this.calculatedTime == 0) {
                            return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
                        }
                    }
                    else {
                        // Any other value type is judged by calculatedValue with a tolerance of
                        // 1E-11, so a remainder such as 1E-12 counts as zero.
                        if (java.lang.Math.abs(this.calculatedValue) < 1E-11) {
                            return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
                        }
                    }
                }
                // Reached for a non-zero payload, including a stored ZERO whose payload has since
                // become non-zero.
                return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
            }
            return this.valueException;
        }
        
        public virtual double getValue() {
            return this.calculatedValue;
        }
        
        // The long view of the value, read by getLong, follows every numeric value set here.
        public virtual void setValue(double value) {
            this.calculatedValue = value;
            // The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
            this.calculatedLong = (long)value;
        }
        
        public virtual void setDefaultDecimalPlaces(int decimalPlaces) {
            // Overwrites the sentinel or copied default with no range check.
            this.defaultDecimalPlaces = decimalPlaces;
        }
        
        public virtual void setNumericalPrecision(int precision) {
            this.numericalPrecision = precision;
        }
        
        public virtual int getDefaultDecimalPlaces() {
            return this.defaultDecimalPlaces;
        }
        
        public virtual int getNumericalPrecision() {
            return this.numericalPrecision;
        }
        
        public virtual Date getDate() {
            return this.calculatedDate;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                160, 193, 112, 103, 101, 149})]
        public virtual void setDate(Date date) {
            // Only a CALENDAR_DAY value accepts a date; any other type raises
            // BicsProgrammErrorException after the static fly call, and the stored date is left
            // unchanged.
            if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY) {
                this.calculatedDate = date;
            }
            else {
                dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid value type."));
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                160, 207, 112, 103, 101, 149})]
        public virtual void setTimeSpan(long timeSpan) {
            // Same guard for time spans: only a TIMESPAN value takes one, and others throw the
            // same exception.
            if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN) {
                this.calculatedTime = timeSpan;
            }
            else {
                dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid value type."));
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 130, 131, 232, 41, 139, 135, 135, 
                231, 82, 103, 103, 103})]
        public ListCalculationValue(ListCalculator listCalculator, ValueException valueException, bool useDataCellScalingAndDecimals) : 
                base() {
            int useScaling = useDataCellScalingAndDecimals ? 1 : 0;
            // The NULL exception and -1 sentinels are set before the arguments are applied, so any
            // field the arguments do not cover keeps them.
            this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
            this.numericalPrecision = -1;
            this.defaultDecimalPlaces = -1;
            this.defaultScalingFactor = -1;
            this.listCalculator = listCalculator;
            // valueType is not assigned here and stays null, so setDate and setTimeSpan throw and
            // getValueException judges the value by calculatedValue.
            this.valueException = valueException;
            this.dataCellScalingAndDecimals = (useScaling != 0);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 119, 131, 232, 159, 189, 139, 135, 
                135, 231, 126, 103, 108, 108, 103, 112, 
                108, 117, 108, 117, 109, 117, 108, 133, 
                109, 108, 108, 108, 140})]
        public ListCalculationValue(ListCalculator listCalculator, IRsDataCellBase dataCell, bool useDataCellScalingAndDecimals) : 
                base() {
            int useScaling = useDataCellScalingAndDecimals ? 1 : 0;
            this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
            this.numericalPrecision = -1;
            this.defaultDecimalPlaces = -1;
            this.defaultScalingFactor = -1;
            this.listCalculator = listCalculator;
            // The cell's type and exception state are taken over as they are; the branches below
            // copy only the payload that type uses.
            this.valueType = dataCell.getValueType();
            this.valueException = dataCell.getValueException();
            this.dataCellScalingAndDecimals = (useScaling != 0);
            if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY) {
                this.calculatedDate = dataCell.getDate();
            }
            else {
                if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN) {
                    this.calculatedTime = dataCell.getTimeSpan();
                }
                else {
                    if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.PERCENT) {
                        // Percentages take the numeric value but none of the cell's decimals,
                        // precision or scaling, so those stay -1.
                        this.calculatedValue = ((double)(dataCell.getValue()));
                    }
                    else {
                        if ((object)this.valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.LONG) {
                            // A LONG cell fills calculatedLong only.
                            this.calculatedLong = dataCell.getLong();
                        }
                        else {
                            this.calculatedValue = ((double)(dataCell.getValue()));
                            this.currencyUnit = dataCell.getCurrencyUnit();
                            // Numeric cells of any other type must be IRsDataCell, since this cast
                            // throws InvalidCastException for other IRsDataCellBase
                            // implementations; they supply the currency unit and formatting
                            // defaults.
                            this.defaultDecimalPlaces = ((IRsDataCell)dataCell).getDefaultDecimalPlaces();
                            this.numericalPrecision = ((IRsDataCell)dataCell).getNumericalPrecision();
                            this.defaultScalingFactor = ((IRsDataCell)dataCell).getDefaultScalingFactor();
                        }
                    }
                }
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 111, 67, 232, 159, 159, 139, 135, 
                135, 231, 160, 92, 103, 103, 135, 107, 
                103, 103, 107, 112, 103, 103, 107, 112, 
                103, 103, 107, 112, 103, 103, 139})]
        public ListCalculationValue(ListCalculator listCalculator, ValueType valueType, bool useDataCellScalingAndDecimals) : 
                base() {
            int useScaling = useDataCellScalingAndDecimals ? 1 : 0;
            this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
            this.numericalPrecision = -1;
            this.defaultDecimalPlaces = -1;
            this.defaultScalingFactor = -1;
            this.listCalculator = listCalculator;
            this.valueType = valueType;
            this.dataCellScalingAndDecimals = (useScaling != 0);
            // Defaults per numeric type: PERCENT gets 3 decimals and precision 5, INTEGER and LONG
            // 0 and 0, DOUBLE 2 and 8. These start as NORMAL, but with calculatedValue at 0.0
            // getValueException reports ZERO until setValue stores a magnitude of 1E-11 or more.
            if ((object)valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.PERCENT) {
                this.defaultDecimalPlaces = 3;
                this.numericalPrecision = 5;
                this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
            }
            else {
                if ((object)valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.INTEGER) {
                    this.defaultDecimalPlaces = 0;
                    this.numericalPrecision = 0;
                    this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
                }
                else {
                    if ((object)valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE) {
                        this.defaultDecimalPlaces = 2;
                        this.numericalPrecision = 8;
                        this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
                    }
                    else {
                        // Any type after LONG, such as CALENDAR_DAY or TIMESPAN, keeps the NULL
                        // exception and the -1 sentinels.
                        if ((object)valueType == (object)dramevel.ip.bi.@base.application.@base.ValueType.LONG) {
                            this.defaultDecimalPlaces = 0;
                            this.numericalPrecision = 0;
                            this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
                        }
                    }
                }
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(256)]
        public virtual bool isCompleted() {
            // Not decided per value: the calculator answers, so every value sharing it changes
            // together.
            return this.listCalculator.useListCalculationValues();
        }
        
        public virtual bool useDataCellScalingAndDecimals() {
            return this.dataCellScalingAndDecimals;
        }
        
        public virtual long getTimeSpan() {
            return this.calculatedTime;
        }
        
        public virtual int getDefaultScalingFactor() {
            return this.defaultScalingFactor;
        }
        
        public virtual bool getBoolean() {
            // Always false; this value carries no boolean payload.
            return false;
        }
        
        public virtual long getLong() {
            return this.calculatedLong;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                11, 232, 30, 139, 135, 135, 231, 93, 
                107, 150, 108, 109, 108, 108, 108, 108, 
                108, 108, 108, 108})]
        public ListCalculationValue(ListCalculationValue value) : 
                base() {
            // These sentinels are all overwritten below from the source value; a null source
            // throws on the first field read.
            this.valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
            this.numericalPrecision = -1;
            this.defaultDecimalPlaces = -1;
            this.defaultScalingFactor = -1;
            if ((object)value.calculatedDate != (object)null) {
                // A fresh Date with the same milliseconds, so neither instance sees changes made
                // to the other's Date.
                this.calculatedDate = new java.util.Date(value.calculatedDate.getTime());
            }
            this.calculatedTime = value.calculatedTime;
            this.calculatedValue = ((double)(value.calculatedValue));
            this.calculatedLong = value.calculatedLong;
            // The currency unit and, below, the list calculator are shared references, not copies.
            this.currencyUnit = value.currencyUnit;
            this.defaultDecimalPlaces = value.defaultDecimalPlaces;
            this.defaultScalingFactor = value.defaultScalingFactor;
            this.listCalculator = value.listCalculator;
            this.numericalPrecision = value.numericalPrecision;
            this.valueException = value.valueException;
            this.valueType = value.valueType;
            this.dataCellScalingAndDecimals = value.dataCellScalingAndDecimals;
        }
        #pragma warning disable 1591
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [NameSig("getCopy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculati" +
            "on.listcalculation.IListCalculationValue;")]
        [LineNumberTableAttribute(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IListCalculationValue __n002e39b8ea7c58d9fd2cf60f() {
            // Returns the typed getCopy result through the interface type, so both forms yield a
            // ListCalculationValue built by the copy constructor.
            return this.getCopy();
        }
        
        [HideFromJavaAttribute]
        IListCalculationValue IListCalculationValue.getCopy() {
            // Explicit implementation of IListCalculationValue.getCopy, routed through the method
            // above.
            return this.__n002e39b8ea7c58d9fd2cf60f();
        }
        #pragma warning restore 1591
    }
}
