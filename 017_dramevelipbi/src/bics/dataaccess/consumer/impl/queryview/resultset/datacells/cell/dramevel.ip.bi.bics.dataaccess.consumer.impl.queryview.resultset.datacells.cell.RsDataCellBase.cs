/*
 * Provides the shared base for result-set data cells: subclasses supply the raw values,
 * exceptions, currency units and data-entry behaviour through the abstract members, and this class
 * builds derived results from them. setup must run first, because it stores the owning result set,
 * the column and row tuples that place the cell, and the query-view data cell looked up for that
 * position; the query view, number formatter, data cell storage and neighbouring cells are all
 * reached through that result set. Formatting combines the base value string with currency prefix
 * and suffix, zero presentation, mixed-value rules and percent signs. Alert thresholds are
 * collected per cell, the highest alert level is tracked, and each one is passed on to the result
 * set. Rounding and powers of ten support decimal-place and scaling output.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell
{
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal"
    })]
    public abstract partial class RsDataCellBase : java.lang.Object, IRsDataCellInternal, IRsDataCellBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues, dramevel.ip.bi.@base.application.@base.impl.IDestructible, IObjectProviderAccess, System.IComparable
    {
        // Calling it runs the static initialization of the class first.
        public static void czk()
        {
        }

        [HideFromReflection]
        public abstract bool hasDocuments();

        [HideFromReflection]
        public abstract string getValueString();

        [HideFromReflection]
        public abstract bool isDataEntryEnabled();

        [HideFromReflection]
        public abstract java.util.List getInvalidValueMessages();

        [HideFromReflection]
        public abstract dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType();

        [HideFromReflection]
        public abstract double getBaseValue();

        [HideFromReflection]
        public abstract int getBaseDecimalPlaces();

        [HideFromReflection]
        public abstract double getValue();

        [HideFromReflection]
        public abstract int getDecimalPlaces();

        [HideFromReflection]
        public abstract string getFormattedValue();

        [HideFromReflection]
        public abstract dramevel.ip.bi.@base.application.@base.ValueType getValueType();

        [HideFromReflection]
        public abstract int getScalingFactor();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getCurrencyUnit();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getBaseValueException();

        [HideFromReflection]
        public abstract java.util.Date getBaseDateValue();

        [HideFromReflection]
        public abstract long getBaseTimeSpan();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getBaseCurrencyUnit();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments();

        [HideFromReflection]
        public abstract bool hasNewValue();

        [HideFromReflection]
        public abstract bool hasInvalidValue();

        [HideFromReflection]
        public abstract void setDeleteData(bool p0);

        [HideFromReflection]
        public abstract bool isDeleteData();

        [HideFromReflection]
        public abstract bool setInputString(string p0);

        [HideFromReflection]
        public abstract bool validateInputString(string p0);

        [HideFromReflection]
        public abstract bool isRRISender();

        [HideFromReflection]
        public abstract java.util.List getRRIReceivers();

        [HideFromReflection]
        public abstract bool isGenericRRISender();

        [HideFromReflection]
        public abstract dramevel.ip.bi.@base.application.rri.IResult processGenericRRI();

        [HideFromReflection]
        public abstract bool subComponentsHaveDifferentRRIReceivers();

        [HideFromReflection]
        public abstract bool getBoolean();

        [HideFromReflection]
        public abstract long getLong();

        [HideFromReflection]
        public abstract java.util.Date getDate();

        [HideFromReflection]
        public abstract long getTimeSpan();

        [HideFromReflection]
        public abstract bool getHasVirtualEntry();

        [HideFromReflection]
        public abstract double getOriginalValue();

        [HideFromReflection]
        public abstract java.util.Date getOriginalDate();

        [HideFromReflection]
        public abstract long getOriginalTimeSpan();

        [HideFromReflection]
        public abstract int getNumericalPrecision();

        [HideFromReflection]
        public abstract bool isDetail();

        [HideFromReflection]
        public abstract bool hasAggregatedData();

        [HideFromReflection]
        public abstract void setValue(double p0);

        // Subclasses return the typed provider cell; the explicit implementation that follows
        // exposes the same object through the untyped provider access interface.
        public abstract dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell getProviderObject();

        // Forwards to the typed getProviderObject, so both interfaces hand out the same provider
        // cell.
        object dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess.getProviderObject() {
            return this.getProviderObject();
        }

        [HideFromReflection]
        public abstract void setValue(java.util.Date p0);

        [HideFromReflection]
        public abstract void setValue(long p0);

        [HideFromReflection]
        public abstract bool setValue(string p0);

        [HideFromReflection]
        public abstract string getInvalidValue();

        [HideFromReflection]
        public abstract void resetValue();

        [HideFromReflection]
        public abstract bool supportsValueLocking();

        [HideFromReflection]
        public abstract void setValueLock(bool p0);

        [HideFromReflection]
        public abstract bool isValueLocked();

        [HideFromReflection]
        public abstract int getDefaultDecimalPlaces();

        [HideFromReflection]
        public abstract int getDefaultScalingFactor();

        [HideFromReflection]
        public abstract bool hasListCalculationValue();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValue getListCalculationValue();

        [HideFromReflection]
        public abstract void resetListCalculationValue();

        [HideFromReflection]
        public abstract void setListCalculationValue(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue p0);

        [HideFromReflection]
        public abstract void setListCalculationResult(bool p0);

        [HideFromReflection]
        public abstract bool isListCalculationResult();

        [HideFromReflection]
        public abstract void destroy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected internal static void ensureInitialized()
        {
        }

        // String input is offered exactly when data entry is enabled for this cell; hasInputString
        // goes through this method, so overriding it changes both.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supportsStringInput()
        {
            return this.isDataEntryEnabled();
        }

        // Rounds half away from zero to the given number of decimals.
        protected internal double round(double value, int precision)
        {
            // System.Math.Round accepts only 0 to 15 digits and throws outside that range, so any
            // other precision returns the value unrounded instead; with precision 0, 2.5 gives 3
            // and -2.5 gives -3, while precision 20 returns the input as is.
            if (precision < 0 || precision > 15)
            {
                return value;
            }
            return global::System.Math.Round(value, precision, global::System.MidpointRounding.AwayFromZero);
        }

        // Defaults to the current value string; subclasses that keep a separate base value can
        // override it, and getBaseFormattedValue builds its text from this method.
        public virtual string getBaseValueString()
        {
            return getValueString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static double powerOf10(int power)
        {
            // Exponents 0 to 9 come from fixed literals, so the common scaling factors avoid a pow
            // call; any other exponent goes to pow, so 12 gives 1.0E12 and -2 gives 0.01.
            switch (power)
            {
                case 0:
                    return 1.0;
                case 1:
                    return 10.0;
                case 2:
                    return 100.0;
                case 3:
                    return 1000.0;
                case 4:
                    return 10000.0;
                case 5:
                    return 100000.0;
                case 6:
                    return 1000000.0;
                case 7:
                    return 1.0E7;
                case 8:
                    return 1.0E8;
                case 9:
                    return 1.0E9;
                default:
                    return global::java.lang.Math.pow(10.0, (double)power);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell()
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell result;
            // qvDataCell is filled by setup; when that lookup found nothing, the storage is asked
            // again on every call with the same column and row tuples, and the result is not
            // cached.
            if (this.qvDataCell != null)
            {
                result = this.qvDataCell;
            }
            else
            {
                result = this.resultSet.getDataCellsStorage().getQvDataCell(this.columnsTuple, this.rowsTuple);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getFormattedCurrencyUnitScaling(dramevel.ip.bi.@base.application.@base.ValueType valueType, int scaling, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit currencyUnit, dramevel.ip.bi.@base.service.formatter.INumberFormatterBase decimalFormat)
        {
            string result;
            // Percent values always show only "%", whatever the scaling or currency unit.
            if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
            {
                result = "%";
            }
            else
            {
                // A negative scaling factor with no currency unit yields null, not an empty
                // string, so callers must check for null here.
                if (scaling < 0 && currencyUnit == null)
                {
                    result = null;
                }
                else
                {
                    // The passed formatter is changed in place to whole numbers, so it still has
                    // zero fraction digits after this call returns.
                    decimalFormat.setMaximumFractionDigits(0);
                    decimalFormat.setMinimumFractionDigits(0);
                    // With scaling 3 and no unit, powerOf10 gives 1000 and the result is "* "
                    // followed by 1000 as formatted by the formatter.
                    if (scaling > 0 && currencyUnit == null)
                    {
                        result = new java.lang.StringBuilder("* ").append(((dramevel.ip.bi.@base.service.formatter.INumberFormatter)decimalFormat).format(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell.RsDataCellBase.powerOf10(scaling))).ToString();
                    }
                    else
                    {
                        // With scaling 3 and a unit, the scaled factor is followed by a space and
                        // the unit's formatted text.
                        if (scaling > 0 && currencyUnit != null)
                        {
                            result = new java.lang.StringBuilder("* ")
                            .append(((dramevel.ip.bi.@base.service.formatter.INumberFormatter)decimalFormat).format(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell.RsDataCellBase.powerOf10(scaling))).append(" ")
                            .append(currencyUnit.getFormatted())
                            .ToString();
                        }
                        else
                        {
                            // Reached for scaling 0, or for a negative scaling with a unit: the
                            // unit text alone, or "" when there is no unit.
                            if (currencyUnit == null)
                            {
                                result = "";
                            }
                            else
                            {
                                result = currencyUnit.getFormatted();
                            }
                        }
                    }
                }
            }
            return result;
        }

        [Modifiers(Modifiers.Abstract)]
        internal virtual string getBaseStringValue()
        {
            // Subclasses must override this; the base version only throws AbstractMethodError.
            throw new java.lang.AbstractMethodError("dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell.RsDataCellBase.getBaseStringValue()Ljava.lang.String;");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQueryViewInternal getQueryView()
        {
            // Needs setup to have stored the result set first; the same query view is also
            // returned by getSelector and by the explicit context interfaces below.
            return this.resultSet.getQueryView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getBaseFormattedValue()
        {
            // The base value exception picks the path: NULL and NO_PRESENTATION give "", NORMAL
            // and ZERO are formatted below, and any other exception returns the base value string
            // unchanged.
            dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException baseValueException = this.getBaseValueException();
            string result;
            if (baseValueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL || baseValueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_PRESENTATION)
            {
                result = "";
            }
            else
            {
                if (baseValueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL || baseValueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO)
                {
                    dramevel.ip.bi.@base.application.@base.ValueType baseValueType = this.getBaseValueType();
                    if (baseValueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL)
                    {
                        // Date, time and string values have no currency or percent decoration, so
                        // a normal value of those types returns the raw string at once.
                        if (baseValueType.isDateTime() || baseValueType.isString())
                        {
                            return this.getBaseValueString();
                        }
                    }
                    // flag5 controls whether a percent sign may be appended at the end; it is
                    // cleared only for mixed currencies or units.
                    bool flag5 = true;
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit baseCurrencyUnit = this.getBaseCurrencyUnit();
                    string value2;
                    if (baseCurrencyUnit != null)
                    {
                        string prefix = baseCurrencyUnit.getPrefix();
                        string suffix = baseCurrencyUnit.getSuffix();
                        string valueString = null;
                        // The query view's zero presentation applies only to zero values in cells
                        // without data entry, so input-ready cells always keep their currency and
                        // unit.
                        if (baseValueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO && !this.isDataEntryEnabled())
                        {
                            dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation zeroPresentation = this.resultSet.getQueryView().getZeroPresentation();
                            bool flag7 = zeroPresentation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation.NORMAL;
                            if (flag7)
                            {
                                // NO_CURRENCIES_UNITS keeps the number but drops prefix and
                                // suffix; any other setting besides NORMAL returns the plain base
                                // value string, skipping the percent suffix as well.
                                if (zeroPresentation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation.NO_CURRENCIES_UNITS)
                                {
                                    prefix = "";
                                    suffix = "";
                                }
                                else
                                {
                                    return this.getBaseValueString();
                                }
                            }
                        }
                        // A prefix beginning with "1 /" is not shown in front of the number; it is
                        // cleared and the unit's formatted currencies become the suffix.
                        if (global::java.lang.String.instancehelper_startsWith(prefix, "1 /"))
                        {
                            prefix = "";
                            suffix = baseCurrencyUnit.getFormattedCurrencies();
                        }
                        // For mixed currencies or units the number is shown only when the query
                        // view allows numbers for mixed values; otherwise valueString stays null
                        // and only the unit text is left.
                        if (baseCurrencyUnit.isMixedCurrency() || baseCurrencyUnit.isMixedUnit())
                        {
                            if (this.resultSet.getQueryView().showNumbersForMixedValues())
                            {
                                valueString = this.getBaseValueString();
                            }
                            flag5 = false;
                        }
                        else
                        {
                            valueString = this.getBaseValueString();
                        }
                        // Joins the non-empty parts with single spaces: prefix "P", value "12.50"
                        // and suffix "S" give "P 12.50 S", and with no number it becomes "P S".
                        if (!global::java.lang.String.instancehelper_equals(prefix, "") && !global::java.lang.String.instancehelper_equals(suffix, ""))
                        {
                            string prefixed;
                            bool flag7 = valueString != null;
                            if (flag7)
                            {
                                prefixed = new java.lang.StringBuilder(java.lang.String.valueOf((object)prefix)).append(" ").append(valueString).ToString();
                            }
                            else
                            {
                                prefixed = prefix;
                            }
                            value2 = new java.lang.StringBuilder(
                            global::java.lang.String.valueOf((object)prefixed))
                            .append(" ")
                            .append(suffix)
                            .ToString();
                        }
                        else
                        {
                            // No prefix and no suffix leave just the number, or "" when the number
                            // was withheld for mixed values.
                            if (global::java.lang.String.instancehelper_equals(prefix, "") && global::java.lang.String.instancehelper_equals(suffix, ""))
                            {
                                bool flag7 = valueString != null;
                                if (flag7)
                                {
                                    value2 = valueString;
                                }
                                else
                                {
                                    value2 = "";
                                }
                            }
                            else
                            {
                                // Only one side is set, so the number is joined to that side
                                // alone, or that side is returned by itself when there is no
                                // number.
                                if (!global::java.lang.String.instancehelper_equals(prefix, ""))
                                {
                                    bool flag7 = valueString != null;
                                    if (flag7)
                                    {
                                        value2 = new java.lang.StringBuilder(java.lang.String.valueOf((object)prefix)).append(" ").append(valueString).ToString();
                                    }
                                    else
                                    {
                                        value2 = prefix;
                                    }
                                }
                                else
                                {
                                    bool flag7 = valueString != null;
                                    if (flag7)
                                    {
                                        value2 = new java.lang.StringBuilder(
                                        global::java.lang.String.valueOf((object)valueString))
                                        .append(" ")
                                        .append(suffix)
                                        .ToString();
                                    }
                                    else
                                    {
                                        value2 = suffix;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a currency unit the base value string is used undecorated, apart
                        // from a possible percent sign.
                        value2 = this.getBaseValueString();
                    }
                    string formatted = value2;
                    // A percent sign, preceded by a space, is appended for percent values unless
                    // the cell had mixed currencies or units; "12.5" becomes "12.5 %".
                    if (flag5 && baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
                    {
                        formatted = new java.lang.StringBuilder(java.lang.String.valueOf((object)formatted)).append(" %").ToString();
                    }
                    result = formatted;
                }
                else
                {
                    result = this.getBaseValueString();
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase result;
            // Only the column and row axes belong to a cell; any other axis gives null.
            if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
            {
                result = this.columnsTuple;
            }
            else
            {
                if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
                {
                    result = this.rowsTuple;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        public virtual IResultSetBaseInt getResultSet()
        {
            return this.resultSet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector()
        {
            return this.resultSet.getQueryView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int getQvDataCellScalingFactor()
        {
            // Falls back to a scaling factor of 0 when no query-view data cell exists for this
            // position.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = this.getDataCell();
            int result;
            if (dataCell != null)
            {
                result = dataCell.getScalingFactor();
            }
            else
            {
                result = 0;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel()
        {
            // A cell without thresholds reports NORMAL as its alert level.
            bool noThreshold = this.maxAlertThreshold == null;
            dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel result;
            if (noThreshold)
            {
                result = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel.NORMAL;
            }
            else
            {
                result = this.maxAlertThreshold.getAlertLevel();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAlertThreshold(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvThreshold threshold, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell sourceDataCell)
        {
            // The first threshold is only stored as the maximum; the list is created when a second
            // one arrives, seeded with the earlier maximum so it holds every threshold set so far.
            if (this.maxAlertThreshold == null)
            {
                this.maxAlertThreshold = threshold;
            }
            else
            {
                if (this.alertThresholds == null)
                {
                    this.alertThresholds = new java.util.ArrayList(4);
                    this.alertThresholds.add(this.maxAlertThreshold);
                }
                this.alertThresholds.add(threshold);
                // The maximum moves only on a strictly higher alert level, so of several
                // thresholds at the same level the earliest one stays the maximum.
                int comparison = threshold.getAlertLevel().compareTo(this.maxAlertThreshold.getAlertLevel());
                if (comparison > 0)
                {
                    this.maxAlertThreshold = threshold;
                }
            }
            // Listeners hear of every threshold, not only a new maximum, with this cell as target
            // and the given source cell; the result set is told afterwards.
            threshold.notifyListeners(this, sourceDataCell);
            this.resultSet.setAlertThreshold(threshold);
        }

        public virtual void resetAlertInfos()
        {
            // Clears all three alert fields together, so countAlerts returns 0 and
            // getAlertThresholds hands back the shared empty list until new thresholds are set.
            this.maxAlertThreshold = null;
            this.alertThresholds = null;
            this.unmodifiableAlertThreshold = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int countAlerts()
        {
            int result;
            // The count follows how the thresholds are stored: none gives 0, a single maximum
            // without a list gives 1, otherwise the list size.
            if (this.maxAlertThreshold == null)
            {
                result = 0;
            }
            else
            {
                if (this.alertThresholds == null)
                {
                    result = 1;
                }
                else
                {
                    result = this.alertThresholds.size();
                }
            }
            return result;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold getMaxAlertThreshold()
        {
            return this.maxAlertThreshold;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
        public virtual java.util.List getAlertThresholds()
        {
            // With a single threshold the backing list is built here from the maximum, so later
            // calls to setAlertThreshold append to this same list.
            if (this.alertThresholds == null)
            {
                if (this.maxAlertThreshold == null)
                {
                    // Cells without thresholds all share one empty read-only list, so no list is
                    // created for them.
                    return RsDataCellBase.emptyUnmodifiableList;
                }
                this.alertThresholds = new java.util.ArrayList(1);
                this.alertThresholds.add(this.maxAlertThreshold);
            }
            if (this.unmodifiableAlertThreshold == null)
            {
                // The read-only view is built once and reflects later additions to
                // alertThresholds, since Collections.unmodifiableList wraps the list rather than
                // copying it.
                this.unmodifiableAlertThreshold = java.util.Collections.unmodifiableList(this.alertThresholds);
            }
            return this.unmodifiableAlertThreshold;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setInputString(string @string, bool autoCorrect)
        {
            // The two-argument form always throws UnsupportedOperationException in this class;
            // subclasses must override it to accept input.
            throw new java.lang.UnsupportedOperationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void resetValueCheck()
        {
            // Resetting the value check is refused with a runtime exception when the cell does not
            // allow data entry.
            if (!this.isDataEntryEnabled())
            {
                dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Data Entry is not enabled: Cannot Reset Value!");
            }
            // Clears the list from getInvalidValueMessages in place, so the effect holds only if
            // that method returns the cell's own list rather than a fresh copy.
            this.getInvalidValueMessages().clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getBaseDefaultDecimalPlaces()
        {
            // The base default decimal places come from the base value type, not from the
            // query-view data cell.
            return this.getBaseValueType().getDefaultDecimalPlaces();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getBaseRoundedValue()
        {
            // Rounds the base value to the base decimal places through round, so a decimal count
            // outside 0 to 15 leaves it unrounded.
            return this.round(this.getBaseValue(), this.getBaseDecimalPlaces());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getRoundedValue()
        {
            // Same rounding for the displayed value: 1.005 with precision 2 goes through
            // Math.Round with AwayFromZero, and precision 20 returns the value unchanged.
            return this.round(this.getValue(), this.getDecimalPlaces());
        }

        // Each cell reports itself as its own persistent object, and getPermaObject returns the
        // same instance.
        public virtual bool isPermaObject()
        {
            return true;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell getPermaObject()
        {
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(375)]
        public override string ToString()
        {
            // The text form of a cell is its formatted value, so it depends on the subclass's
            // getFormattedValue.
            return this.getFormattedValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getFormattedCurrencyUnitScaling()
        {
            // Uses the current value type, scaling and currency unit, and passes the result set's
            // number formatter, which the static method leaves set to zero fraction digits.
            return RsDataCellBase.getFormattedCurrencyUnitScaling(this.getValueType(), this.getScalingFactor(), this.getCurrencyUnit(), this.resultSet.getNumberFormatter());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int getQvDataCellDecimalPlaces()
        {
            // Falls back to 2 decimal places when no query-view data cell exists for this
            // position.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = this.getDataCell();
            int result;
            if (dataCell != null)
            {
                result = dataCell.getDecimalPlaces();
            }
            else
            {
                result = 2;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isValueExceptionValidValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException)
        {
            bool result;
            // Exceptions that count as valid values are always accepted; NO_OPERATION counts only
            // when the query view has NOP planning and data entry both enabled, and every other
            // exception is rejected.
            if (valueException.isValidValue())
            {
                result = true;
            }
            else
            {
                if (valueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_OPERATION)
                {
                    if (this.getQueryView().isValueExceptionNOPPlanningEnabled() && this.getQueryView().isDataEntryEnabled())
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRsDataCellInternal getSimilarDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[] differences)
        {
            // Each axis tuple that exists is swapped for its counterpart with the given
            // characteristic members changed; if either axis has no such counterpart there is no
            // similar cell and null is returned.
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase axisTuple = this.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
            if (axisTuple != null)
            {
                axisTuple = axisTuple.getSimilarTuple(differences);
                if (axisTuple == null)
                {
                    return null;
                }
            }
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase axisTuple2 = this.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
            if (axisTuple2 != null)
            {
                axisTuple2 = axisTuple2.getSimilarTuple(differences);
                if (axisTuple2 == null)
                {
                    return null;
                }
            }
            IRsDataCellInternal result;
            // The result set is addressed by column index first, then row index; an axis with no
            // tuple uses index 0, so a cell with only rows at index 5 looks up column 0, row 5.
            if (axisTuple != null && axisTuple2 != null)
            {
                result = this.resultSet.getDataCell(axisTuple2.getAxisIndex(), axisTuple.getAxisIndex());
            }
            else
            {
                if (axisTuple != null)
                {
                    result = this.resultSet.getDataCell(0, axisTuple.getAxisIndex());
                }
                else
                {
                    if (axisTuple2 != null)
                    {
                        result = this.resultSet.getDataCell(axisTuple2.getAxisIndex(), 0);
                    }
                    else
                    {
                        result = this.resultSet.getDataCell(0, 0);
                    }
                }
            }
            return result;
        }

        // The explicit interface implementations below forward to the public methods, so callers
        // get the same objects through either interface.
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a)
        {
            return this.getAxisTuple(a);
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView()
        {
            return this.getQueryView();
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet()
        {
            return this.getResultSet();
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
        {
            return this.getQueryView();
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
        {
            return this.getSelector();
        }

        // Forwards to compareTo(object), which casts the argument to a result-set data cell; any
        // other type of argument causes an InvalidCastException.
        [HideFromJava]
        int System.IComparable.CompareTo(object a)
        {
            return this.compareTo(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual int compareTo(object o)
        {
            return this.compareTo((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell)o);
        }

        // Holds the shared empty read-only list built by the static constructor and exposed
        // through emptyUnmodifiableList.
        internal static java.util.List emptyUnmodifiableListValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RsDataCellBase()
        {
        }

        // Column tuple that, with rowsTuple, fixes the cell's position; both are set only by setup
        // and used by getAxisTuple, getDataCell and getSimilarDataCell.
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase columnsTuple;

        protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase rowsTuple;

        // Query-view data cell found by setup; it may be null, in which case getDataCell repeats
        // the lookup and the scaling and decimal defaults of 0 and 2 apply.
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell qvDataCell;

        // Threshold with the highest alert level seen so far, or null when the cell has no alerts.
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold maxAlertThreshold;

        // Every threshold in the order it was set; null while the cell has fewer than two, unless
        // getAlertThresholds has built it for a single one.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
        protected internal java.util.List alertThresholds;

        // Cached read-only view of alertThresholds, built on the first getAlertThresholds call and
        // cleared by resetAlertInfos.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
        protected internal java.util.List unmodifiableAlertThreshold;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setup(ResultSet resultSet, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase columnsTuple, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase rowsTuple)
        {
            // The result set and tuples are stored before the lookup, and later methods such as
            // getQueryView and getFormattedCurrencyUnitScaling use this result set, so setup has
            // to run before them.
            this.resultSet = resultSet;
            this.columnsTuple = columnsTuple;
            this.rowsTuple = rowsTuple;
            this.qvDataCell = resultSet.getDataCellsStorage().getQvDataCell(columnsTuple, rowsTuple);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(138)]
        public virtual string getInputString()
        {
            // The input string shown for editing is the current value string.
            return this.getValueString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(143)]
        public virtual bool hasInputString()
        {
            return this.supportsStringInput();
        }

        // Owning result set, set by setup; the query view, number formatter, data cell storage and
        // other cells are all reached through it.
        protected internal ResultSet resultSet;

        static RsDataCellBase()
        {
            // Built once per type, so all cells share the same instance; modifying it throws
            // UnsupportedOperationException.
            RsDataCellBase.emptyUnmodifiableListValue = java.util.Collections.unmodifiableList(new java.util.ArrayList(0));
        }

        // Read-only access to the shared empty list, returned as the threshold list of cells that
        // have no alerts.
        protected internal static java.util.List emptyUnmodifiableList
        {
            [HideFromJava]
            [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
            get
            {
                return emptyUnmodifiableListValue;
            }
        }
    }
}
