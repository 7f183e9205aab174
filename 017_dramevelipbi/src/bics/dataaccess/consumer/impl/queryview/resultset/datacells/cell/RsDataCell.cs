/*
 * Wraps one provider data cell for a result set, showing its value after sign reversal, scaling
 * and rounding, and passing user input back to the provider in the reverse direction. setup binds
 * the provider cell and whichever optional provider capabilities it implements, then
 * setInitialValues works out the shown number, date or time span and clears the cached formatted
 * text. When a completed list calculation value is attached, it takes over the value type,
 * exception, precision, currency and dates. Data-entry setters first require isDataEntryEnabled,
 * then write the provider, update the local copies and notify the result set. Currency units and
 * the report-to-report sender are created lazily and cached.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell
{
    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellDeltaUpdate"})]
    public partial class RsDataCell : RsDataCellBase, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellDeltaUpdate
    {
        // Comes from the result set's data cell storage, so every cell of that storage shares one
        // cache. Keys are the provider's currency unit object or its unit string, and values are
        // the consumer-side currency units built for them.
        private Map currencyUnitContainer;

        // Set by setup and cleared by reset. Nearly every getter dereferences it without a check,
        // so the cell can only be used between setup and reset.
        private global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell providerCell;

        // Non-null only when the provider cell implements the data-entry interface. When it is
        // null, isDataEntryEnabled is false, the setters throw, and the original-value getters
        // read the provider cell directly.
        private IProviderRsDataCellDataEntrySupport providerDataEntrySupport;

        // Non-null only when the provider cell implements the details interface. Precision,
        // default decimals and default scaling use the provider's details only when this is set
        // and hasDataCellDetails is true.
        private IProviderRsDataCellDetailsSupport providerDataCellDetailSupport;

        // Built on first use by any of the report-to-report methods and then reused. reset drops
        // it, so a later setup starts with a new one.
        private Sender rriSender;

        // Values worked out by setInitialValues, and the formatted text built from them.
        private double calculatedValue;

        private global::java.util.Date calculatedDate;

        private long calculatedTimeSpan;

        // Starts as the numerical precision and grows by the scaling factor, so rounding keeps the
        // digits that scaling moved behind the decimal point.
        private int calculatedPrecision;

        // Cache for getFormattedValue. Any change of value sets it back to null so that the next
        // read formats again.
        private string formattedValue;

        // The rejected input text, kept so that the user sees what was typed.
        private string invalidValue;

        // An incomplete value is ignored by most getters. Any non-null value, complete or not,
        // still turns data entry off.
        private ListCalculationValue listCalculationValue;

        // Read once in setup from the provider's virtual-entry interface. It stays false when the
        // provider does not implement that interface.
        private bool hasVirtualEntry;

        // Whether the cell came with a delta update.
        private bool czl;

        // Whether the cell holds a list calculation result.
        private bool czm;

        // The provider's value as text: numbers without scaling or sign reversal, other values
        // as the cell shows them.
        public override string getBaseValueString()
        {
            // A null or non-numeric type falls back to the shown string. For a sign-reversed cell
            // holding 5 with a scaling factor of 3, getValue gives the reversed, scaled number,
            // while this method formats 5.
            ValueType valueType = getBaseValueType();
            if (valueType == null || !valueType.isNumber())
            {
                return getValueString();
            }
            return ((INumberFormatter)resultSet.getNumberFormatter()).format(getBaseValue());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void czn()
        {
        }

        // Must run before any getter is called. Later calls bind the cell again and recompute its
        // values.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            58, 102, 139, 106, 145, 135, 112, 172, 112, 172,
            112, 214, 166
        })]
        public virtual void setup(ResultSet resultSet, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell providerCell, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase columnsTuple, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase rowsTuple)
        {
            if (providerCell == null)
            {
                // A null provider cell is rejected at once, because setInitialValues and nearly
                // every getter dereference it.
                throw Throwable.__unmap(new IllegalArgumentException());
            }
            // The base class binds the result set and the two axis tuples, which isDetail and
            // hasAggregatedData read later.
            base.setup(resultSet, columnsTuple, rowsTuple);
            currencyUnitContainer = resultSet.getDataCellsStorage().getCurrencyUnitContainer();
            this.providerCell = providerCell;
            // Each optional capability is kept in its own field, so later calls test for null
            // instead of repeating the type check.
            if (this.providerCell is IProviderRsDataCellDataEntrySupport)
            {
                providerDataEntrySupport = (IProviderRsDataCellDataEntrySupport) providerCell;
            }
            if (this.providerCell is IProviderRsDataCellDetailsSupport)
            {
                providerDataCellDetailSupport = (IProviderRsDataCellDetailsSupport) providerCell;
            }
            if (this.providerCell is IProviderRsDataCellVirtualEntrySupport)
            {
                hasVirtualEntry = ((IProviderRsDataCellVirtualEntrySupport) this.providerCell).getHasVirtualEntry();
            }
            // Comes last because it reads providerCell and providerDataCellDetailSupport through
            // getValueType and getNumericalPrecision.
            setInitialValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(488)]
        public override bool hasDocuments()
        {
            // The data cells storage decides this cell's answer, so the result does not depend on
            // getDocuments.
            return resultSet.getDataCellsStorage().cellHasDocuments(this);
        }

        // Only raises the flag: once true, a later false leaves it true, and only resetDeltaUpdate
        // clears it.
        public virtual void setDeltaUpdate(bool isDeltaUpdate)
        {
            var deltaUpdate = isDeltaUpdate ? 1 : 0;
            if (!czl && (czl ? 1 : 0) != deltaUpdate)
            {
                czl = deltaUpdate != 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 66, 135, 118, 135, 102, 107, 113, 112, 145,
            123, 141, 112, 117, 115, 101, 178, 123, 174, 108,
            135, 102, 135, 103, 116, 206, 249, 70, 103
        })]
        private void setInitialValues()
        {
            // Values are only computed when the exception is a valid value or NO_PRESENTATION.
            // Otherwise the old calculated fields stay, and the getters guard on the exception
            // themselves.
            var valueException = getValueException();
            if (valueException.isValidValue() || valueException == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_PRESENTATION)
            {
                var valueType = getValueType();
                if (valueType != null)
                {
                    // The branches are checked in order: date-based types, then TIMESPAN, then
                    // numbers. Other types, such as strings and booleans, leave every calculated
                    // field unchanged.
                    if (valueType.isDateBased())
                    {
                        calculatedDate = providerCell.getDate();
                    }
                    else if (valueType == ValueType.TIMESPAN)
                    {
                        calculatedTimeSpan = providerCell.getTimeSpan();
                        if (qvDataCell != null && qvDataCell.hasSignReversal())
                        {
                            calculatedTimeSpan = -calculatedTimeSpan;
                        }
                    }
                    else if (valueType.isNumber())
                    {
                        // The provider's own value type picks the getter, even when a completed
                        // list calculation value reports a numeric type here.
                        if (providerCell.getValueType() == ValueType.INTEGER)
                        {
                            calculatedValue = providerCell.getInt();
                        }
                        else
                        {
                            calculatedValue = providerCell.getValue();
                        }
                        // Sign reversal comes before scaling. For example, 12345.678 under
                        // reversal becomes -12345.678, and scaling then divides it.
                        if (qvDataCell != null && qvDataCell.hasSignReversal())
                        {
                            calculatedValue = -calculatedValue;
                        }

                        calculatedPrecision = getNumericalPrecision();

                        var dataCell = getDataCell();
                        if (dataCell != null)
                        {
                            // Only a positive factor scales. Zero and negative factors leave the
                            // value as it is, and the value is rounded to the precision in either
                            // case.
                            var scalingFactor = getScalingFactor();
                            if (scalingFactor > 0)
                            {
                                // With a scaling factor of 3, the value is divided by
                                // powerOf10(3), and the precision goes from 2 to 5, so the
                                // rounding keeps the digits that were shifted down.
                                calculatedValue = calculatedValue / powerOf10(scalingFactor);
                                calculatedPrecision = calculatedPrecision + scalingFactor;
                            }
                            calculatedValue = round(calculatedValue, calculatedPrecision);
                        }
                    }
                }
            }
            // Cleared even when no value was computed, so the next getFormattedValue formats again
            // from the current state.
            formattedValue = null;
        }

        // Drops every reference the cell holds, including the base fields it can reach, so the
        // instance keeps nothing after destroy. czl is left alone here; resetDeltaUpdate clears
        // it.
        internal virtual void reset()
        {
            currencyUnitContainer = null;
            providerCell = null;
            resultSet = null;
            formattedValue = null;
            calculatedValue = 0;
            calculatedDate = null;
            calculatedTimeSpan = 0;
            calculatedPrecision = 0;
            rowsTuple = null;
            columnsTuple = null;
            qvDataCell = null;
            maxAlertThreshold = null;
            alertThresholds = null;
            unmodifiableAlertThreshold = null;
            invalidValue = null;
            listCalculationValue = null;
            rriSender = null;
            providerDataEntrySupport = null;
            providerDataCellDetailSupport = null;
            hasVirtualEntry = false;
            czm = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 212, 123, 174
        })]
        public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
        {
            // A completed list calculation takes priority. Otherwise the cell's own rules apply:
            // typed invalid input, then a pending new value, then the provider.
            if (listCalculationValue != null && listCalculationValue.isCompleted())
            {
                return listCalculationValue.getValueException();
            }
            return getBaseValueException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 198, 123, 174
        })]
        public override ValueType getValueType()
        {
            if (listCalculationValue != null && listCalculationValue.isCompleted())
            {
                return listCalculationValue.getValueType();
            }
            // Without a completed list calculation, the provider's type is used, so this equals
            // getBaseValueType.
            return providerCell.getValueType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 230, 123, 174, 123, 174
        })]
        public override int getNumericalPrecision()
        {
            // Order of sources: a completed list calculation, then the provider's cell details,
            // then the value type's default precision.
            if (listCalculationValue != null && listCalculationValue.isCompleted())
            {
                return listCalculationValue.getNumericalPrecision();
            }
            if (providerDataCellDetailSupport != null && providerDataCellDetailSupport.hasDataCellDetails())
            {
                return providerDataCellDetailSupport.getNumericalPrecision();
            }
            return getValueType().getDefaultPrecision();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 10, 130, 123, 103, 117, 135, 103, 204, 103,
            167
        })]
        public override int getScalingFactor()
        {
            // Resolution order: the query view cell's factor, then the list calculation's default,
            // then the cell's own default. Negative means not set. For example, a query view
            // factor of -1 with a provider default of 3 gives 3.
            var scalingFactor = 0;
            // A completed list calculation that does not use the data cell's scaling leaves the
            // factor at 0, and 0 is returned unchanged.
            if (listCalculationValue == null || !listCalculationValue.isCompleted())
            {
                scalingFactor = getQvDataCellScalingFactor();
            }
            else if (listCalculationValue.useDataCellScalingAndDecimals())
            {
                scalingFactor = getQvDataCellScalingFactor();
                if (scalingFactor < 0)
                {
                    scalingFactor = listCalculationValue.getDefaultScalingFactor();
                }
            }
            if (scalingFactor < 0)
            {
                scalingFactor = getDefaultScalingFactor();
            }
            return scalingFactor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 66, 107, 166, 118, 166
        })]
        public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getBaseValueException()
        {
            // Typed text that failed to parse reports ERROR until it is replaced or reset,
            // whatever the provider says.
            if (invalidValue != null)
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ERROR;
            }
            // A value the user has entered counts as NORMAL, even when the provider's stored value
            // carries an exception.
            if (isDataEntryEnabled() && hasNewValue())
            {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
            }
            return providerCell.getValueException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 79, 130, 144, 113, 146, 107, 114, 147, 133,
            108, 146, 107, 108, 211
        })]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit
            getBaseCurrencyUnit()
        {
            object rsCurrencyUnit;
            // Providers with real currency unit objects are cached by that object. Other providers
            // are cached by their unit string, so equal strings share one unit.
            if (providerCell is IProviderRsDataCellCurrencyUnitSupport)
            {
                var currencyUnit = ((IProviderRsDataCellCurrencyUnitSupport) providerCell).getCurrencyUnit();
                rsCurrencyUnit = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit)
                    currencyUnitContainer.get(
                        currencyUnit);
                // Created once per key and stored, so later cells with the same unit reuse the
                // same instance.
                if (rsCurrencyUnit == null)
                {
                    rsCurrencyUnit = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency.RsCurrencyUnit(
                        resultSet.getQueryView(), currencyUnit);
                    currencyUnitContainer.put(
                            currencyUnit,
                        rsCurrencyUnit);
                }
            }
            else
            {
                var currencyUnitString = providerCell.getCurrencyUnitString();
                rsCurrencyUnit = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit)
                    currencyUnitContainer.get(currencyUnitString);
                if (rsCurrencyUnit == null)
                {
                    RsCurrencyUnitBasedOnString.bfw();
                    rsCurrencyUnit = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency.RsCurrencyUnitBasedOnString(
                        currencyUnitString);
                    currencyUnitContainer.put(currencyUnitString, rsCurrencyUnit);
                }
            }
            var unit = rsCurrencyUnit;
            var result = unit as global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit;
            if (!(unit is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit) &&
                unit != null)
            {
                throw new IncompatibleClassChangeError(
                    "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit");
            }
            return result;
        }

        public override bool hasListCalculationValue()
        {
            // Counts any attached value, completed or not, unlike the getters, which check
            // isCompleted.
            if (listCalculationValue != null)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 21, 107, 162, 167, 127, 8, 162
        })]
        public override bool isDataEntryEnabled()
        {
            // All of these must hold: the provider supports data entry, the cell has a query view
            // data cell, no list calculation value is attached, and the provider's own exception
            // is a valid value. After that, both the provider and the query view cell must enable
            // entry.
            if (providerDataEntrySupport == null)
            {
                return false;
            }
            var qvDataCell = getDataCell();
            if ((qvDataCell == null) || hasListCalculationValue() ||
                !isValueExceptionValidValue(providerCell.getValueException()))
            {
                return false;
            }
            if (providerDataEntrySupport.isDataEntryEnabled() && qvDataCell.isDataEntryEnabled())
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 155, 107, 171
        })]
        public override bool hasInvalidValue()
        {
            if (!isDataEntryEnabled())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            // Invalid text held locally, or an invalid value flagged by the provider, counts as
            // invalid.
            if ((invalidValue == null) && !providerDataEntrySupport.hasInvalidValue())
            {
                return false;
            }
            return true;
        }

        // A null message list from the provider is replaced by a new empty list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 169, 107, 203, 140, 102, 168
        })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
        public override List getInvalidValueMessages()
        {
            // The throw guard matches hasInvalidValue, so callers that have checked
            // hasInvalidValue can call this safely.
            if (!isDataEntryEnabled())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            var invalidValueMessages = providerDataEntrySupport.getInvalidValueMessages();
            if (invalidValueMessages == null)
            {
                return new ArrayList();
            }
            return invalidValueMessages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 110, 123, 142
        })]
        public override int getBaseDefaultDecimalPlaces()
        {
            // Provider details win, and the base class default is the fallback.
            if (providerDataCellDetailSupport != null && providerDataCellDetailSupport.hasDataCellDetails())
            {
                return providerDataCellDetailSupport.getDefaultDecimalPlaces();
            }
            return base.getBaseDefaultDecimalPlaces();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            89, 127, 1, 127, 18, 124, 148
        })]
        private IDocumentApplication getDocumentApplication()
        {
            // The document manager service is looked up as a shareable service bound to the query
            // view's session anchor.
            var iDocumentApplicationManagerServiceDescription =
                (IDocumentApplicationManagerServiceDescription)
                IDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(
                    resultSet.getQueryView().getSessionAnchor());
            var assignedDocumentService =
                (IDocumentApplicationManagerService)
                resultSet.getQueryView().getApplication().getServiceManager().getShareableService(
                    iDocumentApplicationManagerServiceDescription, resultSet.getQueryView().getSessionAnchor());
            // Returns null when the service is missing or has no document application assigned to
            // this query view.
            if (assignedDocumentService != null && assignedDocumentService.hasAssignedDocumentApplication(resultSet.getQueryView()))
            {
                return assignedDocumentService.getAssignedDocumentApplication(resultSet.getQueryView());
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 35, 107, 171, 107, 162
        })]
        public override bool hasNewValue()
        {
            // Unlike the other data-entry methods, this one only needs the provider to support
            // data entry, not full isDataEntryEnabled.
            if (providerDataEntrySupport == null)
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            // Rejected text counts as a new value, so getBaseValueException reports ERROR rather
            // than the provider's state.
            if (invalidValue != null)
            {
                return true;
            }
            return providerDataEntrySupport.hasNewValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 247, 107, 171, 107, 102, 135, 107
        })]
        public override void resetValue()
        {
            if (!isDataEntryEnabled())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            // The provider drops the pending entry first, so setInitialValues reads the provider's
            // original value again.
            providerDataEntrySupport.revertValue();
            setInitialValues();
            invalidValue = null;
            // Every data-entry change ends with this notification, so the result set learns about
            // the new data.
            getResultSet().notifyHasNewData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 77, 127, 12, 203, 107, 171, 123, 119, 101,
            172, 103, 103, 104, 103, 107
        })]
        public override void setValue(global::java.util.Date newValue)
        {
            // Only CALENDAR_DAY and DATE_TIME cells accept a date. Other types, or a cell without
            // data entry, throw.
            if (!isDataEntryEnabled() || (getValueType() != ValueType.CALENDAR_DAY && getValueType() != ValueType.DATE_TIME))
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            // Earlier error messages are removed before the new value is stored.
            if (hasInvalidValue()) getInvalidValueMessages().clear();
            if (getDataCell() != null && getDataCell().hasSignReversal())
            {
                // Dates are not sign-reversed, so the provider receives the date as shown.
                providerDataEntrySupport.setValue(newValue);
            }
            else
            {
                providerDataEntrySupport.setValue(newValue);
            }
            // The shown date is kept locally, so getBaseDateValue can return it while the entry is
            // pending.
            calculatedDate = newValue;
            invalidValue = null;
            formattedValue = null;
            calculatedPrecision = 99;
            getResultSet().notifyHasNewData();
        }

        public override double getValue()
        {
            // The shown number, after sign reversal, scaling and rounding. Setters replace it with
            // the value as entered.
            return calculatedValue;
        }

        // The value as the provider holds it, without sign reversal, scaling or rounding.
        public override double getBaseValue()
        {
            if (providerCell.getValueType() == ValueType.INTEGER)
            {
                return providerCell.getInt();
            }
            return providerCell.getValue();
        }

        // Numeric input, the reverse of setInitialValues: the value as shown is scaled back and
        // sign-reversed before the provider receives it.
        public override void setValue(double newValue)
        {
            // A null value type is checked before isNumber, so a cell without a type throws
            // instead of failing on the call.
            if (!isDataEntryEnabled() || getValueType() == null || !getValueType().isNumber())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            if (hasInvalidValue()) getInvalidValueMessages().clear();
            double baseValue = newValue;
            if (getDataCell() != null)
            {
                int scalingFactor = getScalingFactor();
                // For example, with a scaling factor of 3 and sign reversal, an entry of 12.5
                // reaches the provider as 12.5 times powerOf10(3), then negated.
                if (scalingFactor > 0)
                {
                    baseValue = baseValue * powerOf10(scalingFactor);
                }
                if (getDataCell().hasSignReversal())
                {
                    baseValue = -baseValue;
                }
            }
            providerDataEntrySupport.setValue(baseValue);
            // The entered number, not the provider's number, is kept, so getValue shows what the
            // user typed.
            calculatedValue = newValue;
            invalidValue = null;
            formattedValue = null;
            getResultSet().notifyHasNewData();
        }

        // Time-span input. The value is negated once for the provider under sign reversal, while
        // calculatedTimeSpan keeps the shown value; getBaseTimeSpan negates it back.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 106, 123, 203, 107, 203, 123, 164, 172, 103,
            135, 107
        })]
        public override void setValue(long newValue)
        {
            if (!isDataEntryEnabled() || getValueType() != ValueType.TIMESPAN)
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            if (hasInvalidValue()) getInvalidValueMessages().clear();
            // Stored before the negation, so getTimeSpan returns the value as entered.
            calculatedTimeSpan = newValue;
            if (getDataCell() != null && getDataCell().hasSignReversal())
            {
                newValue = -newValue;
            }
            providerDataEntrySupport.setValue(newValue);
            invalidValue = null;
            getResultSet().notifyHasNewData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 48, 107, 203, 107, 171, 145, 102, 101, 103,
            135, 171, 114, 135, 176, 114, 135, 176, 108, 103,
            135, 229, 69, 98, 122, 127, 4, 98, 241, 69,
            223, 41, 134, 127, 41, 110, 167, 139
        })]
        public override bool setValue(string newValue)
        {
            // The whole method needs data entry. Empty or null text is treated as a request to go
            // back to the original value.
            if (!isDataEntryEnabled())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }

            try
            {
                if (hasInvalidValue()) getInvalidValueMessages().clear();

                if ((newValue == null) || newValue.Length == 0)
                {
                    resetValue();
                }
                else
                {
                    // Earlier rejected text is dropped first, so a successful parse leaves
                    // invalidValue null and the method returns true.
                    invalidValue = null;
                    var valueType = getValueType();
                    // Calendar days and time spans are parsed by the result set's formatters and
                    // passed to the typed setters. Strings go to the provider as they are, and
                    // every other type is parsed as a number.
                    if (valueType == ValueType.CALENDAR_DAY)
                    {
                        var date = resultSet.getCalendarDayFormatter().parse(newValue);
                        setValue(date);
                    }
                    else if (valueType == ValueType.TIMESPAN)
                    {
                        var timeSpan = resultSet.getTimeSpanFormatter().parse(newValue);
                        setValue(timeSpan);
                    }
                    else if (valueType == ValueType.STRING)
                    {
                        providerDataEntrySupport.setValue(newValue);
                        formattedValue = null;
                        invalidValue = null;
                    }
                    else
                    {
                        var sign = 1;
                        // With bracket sign presentation, text such as "(12)" loses its brackets
                        // and the parsed 12 is multiplied by -1, giving -12.
                        if (resultSet.getQueryView().getSignPresentation() == SignPresentation.BRACKETS &&
                            newValue[0] ==
                            '(' && newValue[newValue.Length - 1] == ')')
                        {
                            sign = -1;
                            newValue = newValue.Substring(1, newValue.Length - 2);
                        }
                        setValue((resultSet.getNumberFormatter().parseDouble(newValue) * sign));
                    }
                }
            }
            catch (ParseException)
            {
                // The error message carries the data cell's text and the rejected input. The
                // rejected text is kept, so the cell shows it and reports ERROR.
                var iMessage = ((IMessageProducer)resultSet.getQueryView().getMessageManagerBase()).createMessage(
                    Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase).TypeHandle),
                    "InvalidFormat", new object[] {((QvDataCell) getDataCell()).getText(), newValue});
                getInvalidValueMessages().add(iMessage);
                invalidValue = newValue;
            }

            // Notifies on success and on failure alike, then reports whether the input was
            // accepted.
            getResultSet().notifyHasNewData();
            if (invalidValue == null)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 247, 135, 103, 123, 108, 101, 209, 103, 162
        })]
        public override int getBaseDecimalPlaces()
        {
            // Resolution order: the query view cell's decimals, then the provider's default, then
            // the value type's default. A result that is still negative is clamped to 0.
            var qvDataCellDecimalPlaces = getQvDataCellDecimalPlaces();
            if (qvDataCellDecimalPlaces < 0)
            {
                if (providerDataCellDetailSupport != null && providerDataCellDetailSupport.hasDataCellDetails())
                {
                    qvDataCellDecimalPlaces = providerDataCellDetailSupport.getDefaultDecimalPlaces();
                }
                else
                {
                    qvDataCellDecimalPlaces = providerCell.getValueType().getDefaultDecimalPlaces();
                }
            }
            if (qvDataCellDecimalPlaces < 0)
            {
                qvDataCellDecimalPlaces = 0;
            }
            return qvDataCellDecimalPlaces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 49, 123, 112, 174, 162, 123, 174
        })]
        public override int getDefaultScalingFactor()
        {
            // A completed list calculation gives its own default only when it uses the data cell's
            // scaling. Otherwise the default is 0.
            if (listCalculationValue != null && listCalculationValue.isCompleted())
            {
                if (listCalculationValue.useDataCellScalingAndDecimals())
                {
                    return listCalculationValue.getDefaultScalingFactor();
                }
                return 0;
            }
            // Without provider details, the default is 0, so getScalingFactor never returns a
            // negative value.
            if (providerDataCellDetailSupport != null && providerDataCellDetailSupport.hasDataCellDetails())
            {
                return providerDataCellDetailSupport.getDefaultScalingFactor();
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 131, 107, 162
        })]
        public override bool supportsValueLocking()
        {
            // Locking is only offered on cells that accept data entry. isValueLocked and
            // setValueLock throw where this returns false.
            if (!isDataEntryEnabled())
            {
                return false;
            }
            return providerDataEntrySupport.supportsValueLocking();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 158, 107, 171
        })]
        public override bool isValueLocked()
        {
            if (!supportsValueLocking())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            return providerDataEntrySupport.isValueLocked();
        }

        public override global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell
            getProviderObject()
        {
            return providerCell;
        }

        public override global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.
            listcalculation.IListCalculationValue getListCalculationValue()
        {
            return listCalculationValue;
        }

        [LineNumberTable(new byte[]
        {
            44, 232, 37, 135, 231, 77, 231, 78
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RsDataCell()
        {
            // Only sets fields to their default values. The cell is not usable until setup has
            // been called.
            invalidValue = null;
            listCalculationValue = null;
            czl = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            99, 102
        })]
        public override void destroy()
        {
            reset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 137, 103, 102
        })]
        public override void resetListCalculationValue()
        {
            listCalculationValue = null;
            // Both list calculation setters recompute at once, because value type, exception and
            // precision depend on the attached value.
            setInitialValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 148, 103, 102
        })]
        public override void setListCalculationValue(ListCalculationValue listCalculationValue)
        {
            this.listCalculationValue = listCalculationValue;
            setInitialValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(285)]
        internal override string getBaseStringValue()
        {
            return providerCell.getString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 176, 107, 167
        })]
        public override string getValueString()
        {
            // Rejected text takes priority over the formatter, so the user sees what was typed.
            if (invalidValue != null)
            {
                return invalidValue;
            }
            return resultSet.getDataCellFormatter().getValueString(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 185, 107, 167, 107, 183
        })]
        public override string getFormattedValue()
        {
            if (invalidValue != null)
            {
                return invalidValue;
            }
            // Formatted once and cached until a value change clears formattedValue. Rejected text
            // is returned without being cached.
            if (formattedValue == null)
            {
                formattedValue = resultSet.getDataCellFormatter().getFormattedValue(this);
            }
            return formattedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(321)]
        public override ValueType getBaseValueType()
        {
            return providerCell.getValueType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 221, 123, 174
        })]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit
            getCurrencyUnit()
        {
            if (listCalculationValue != null && listCalculationValue.isCompleted())
            {
                return listCalculationValue.getCurrencyUnit();
            }
            return getBaseCurrencyUnit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 243, 130, 107, 172, 113, 172
        })]
        public override bool isDetail()
        {
            // A missing tuple counts as detail. With both tuples present, the cell is detail only
            // when both are.
            var detail = true;
            if (columnsTuple != null)
            {
                detail = columnsTuple.isDetail();
            }
            if ((rowsTuple != null) && detail)
            {
                detail = rowsTuple.isDetail();
            }
            return detail;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 2, 118, 162, 130, 107, 184, 113, 184
        })]
        public override bool hasAggregatedData()
        {
            // With no tuples at all, the cell counts as aggregated. Otherwise it is aggregated as
            // soon as either tuple has a non-base member, and rows are checked only when columns
            // are not aggregated.
            if ((columnsTuple == null) && (rowsTuple == null))
            {
                return true;
            }
            var aggregated = false;
            if (columnsTuple != null)
            {
                var columnsBase = columnsTuple.hasOnlyBaseMembers();
                aggregated = (columnsBase ? 1 : 0) == 0;
            }
            if ((rowsTuple != null) && !aggregated)
            {
                var rowsBase = rowsTuple.hasOnlyBaseMembers();
                aggregated = (rowsBase ? 1 : 0) == 0;
            }
            return aggregated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 101, 127, 12, 174
        })]
        public override int getDefaultDecimalPlaces()
        {
            // The list calculation's default applies only when it is completed and does not use
            // the data cell's decimals.
            if ((listCalculationValue != null) && !listCalculationValue.useDataCellScalingAndDecimals() &&
                listCalculationValue.isCompleted())
            {
                return listCalculationValue.getDefaultDecimalPlaces();
            }
            return getBaseDefaultDecimalPlaces();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 124, 145, 102, 191, 26, 129, 127, 10, 162,
            112, 103, 123, 168
        })]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
        {
            try
            {
                // A documents selection service, when present, decides alone and its result is
                // returned as is, even null. A knowledge management error is reported as a message
                // and gives null.
                var documentsSelectionService = resultSet.getQueryView().getDocumentsSelectionService();
                if (documentsSelectionService != null)
                {
                    return documentsSelectionService.getDocuments(this);
                }
            }
            catch (global::dramevel.ip.bi.km.@base.BIKmBaseException)
            {
                ((IMessageProducer)resultSet.getQueryView().getMessageManagerBase()).addMessage(
                    Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.PreparationManager).TypeHandle),
                    "DocumentServiceError");
                return null;
            }
            // Without a selection service, documents come from the assigned document application,
            // and only when the provider cell says it has a document.
            if ((providerCell is IProviderRsDataCellDocuments))
            {
                var iDocumentApplication = getDocumentApplication();
                if (((IProviderRsDataCellDocuments) providerCell).hasDocument() && iDocumentApplication != null)
                {
                    return iDocumentApplication.getDocument(this);
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 147, 123, 174, 127, 12, 167
        })]
        public override global::java.util.Date getDate()
        {
            if (listCalculationValue != null && listCalculationValue.isCompleted())
            {
                return listCalculationValue.getDate();
            }
            // Returns the shown date only for date-based types with a NORMAL exception. Typed
            // invalid input gives ERROR, so the result is null.
            if (getValueType() != null && getValueType().isDateBased() &&
                getValueException() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL)
            {
                return calculatedDate;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 189, 118, 167
        })]
        public override global::java.util.Date getBaseDateValue()
        {
            // While an entry is pending, the entered date is returned. Otherwise the provider's
            // stored date is returned.
            if (isDataEntryEnabled() && hasNewValue())
            {
                return calculatedDate;
            }
            return providerCell.getDate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 198, 118, 123, 168, 167
        })]
        public override long getBaseTimeSpan()
        {
            if (isDataEntryEnabled() && hasNewValue())
            {
                // Turns the shown value back into the provider's sign, undoing the negation made
                // in setValue(long).
                if (getDataCell() != null && getDataCell().hasSignReversal())
                {
                    return -calculatedTimeSpan;
                }
                return calculatedTimeSpan;
            }
            return providerCell.getTimeSpan();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 211, 123, 174, 127, 1, 118, 167, 174
        })]
        public override long getTimeSpan()
        {
            if (listCalculationValue != null && listCalculationValue.isCompleted())
            {
                return listCalculationValue.getTimeSpan();
            }
            // Only TIMESPAN cells with a NORMAL exception return a value, and all others give 0. A
            // pending entry returns the entered value, otherwise the provider's value.
            if ((getValueType() == ValueType.TIMESPAN) && (getValueException() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL))
            {
                if (isDataEntryEnabled() && hasNewValue())
                {
                    return calculatedTimeSpan;
                }
                return providerCell.getTimeSpan();
            }
            return 0L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 228, 112, 142, 112, 142
        })]
        public override long getLong()
        {
            // Integer cells are widened to long. Any other type throws.
            if (getValueType() == ValueType.LONG)
            {
                return providerCell.getLong();
            }
            if (getValueType() == ValueType.INTEGER)
            {
                return providerCell.getInt();
            }
            throw Throwable.__unmap(new UnsupportedOperationException("Value Type is not Long or Integer!"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 239, 112, 144
        })]
        public override bool getBoolean()
        {
            if (getValueType() != ValueType.BOOLEAN)
            {
                throw Throwable.__unmap(new UnsupportedOperationException("Value Type is not boolean!"));
            }
            return providerCell.getBoolean();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 4, 107, 117, 173, 174
        })]
        public override double getOriginalValue()
        {
            // Without data-entry support, the provider's current value is the original. An integer
            // cell is read with getInt, as in getBaseValue.
            if (providerDataEntrySupport == null)
            {
                if (providerCell.getValueType() == ValueType.INTEGER)
                {
                    return providerCell.getInt();
                }
                return providerCell.getValue();
            }
            return providerDataEntrySupport.getOriginalValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 17, 107, 174
        })]
        public override global::java.util.Date getOriginalDate()
        {
            if (providerDataEntrySupport == null)
            {
                return providerCell.getDate();
            }
            return providerDataEntrySupport.getOriginalDate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 26, 107, 174
        })]
        public override long getOriginalTimeSpan()
        {
            if (providerDataEntrySupport == null)
            {
                return providerCell.getTimeSpan();
            }
            return providerDataEntrySupport.getOriginalTimeSpan();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 115, 107, 171, 159, 27, 162, 103, 135, 107,
            114, 112, 114, 127, 41, 130, 130, 154, 159, 4,
            208, 159, 18, 134, 130
        })]
        public override bool validateInputString(string @string)
        {
            // Checks the input without storing it, using the same parsing rules as
            // setValue(string). Null or empty text counts as valid, because setValue treats it as
            // a reset.
            if (!isDataEntryEnabled())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            if ((@string == null) || @string.Length == 0)
            {
                return true;
            }
            try
            {
                // A side effect: a previously rejected entry is forgotten even though nothing new
                // is stored.
                invalidValue = null;
                var valueType = getValueType();
                if (valueType == ValueType.CALENDAR_DAY)
                {
                    resultSet.getCalendarDayFormatter().parse(@string);
                    return true;
                }
                if (valueType == ValueType.TIMESPAN)
                {
                    resultSet.getTimeSpanFormatter().parse(@string);
                    return true;
                }
                // Any text is valid for STRING cells. Other types that are not dates or time spans
                // fall through to the numeric check below.
                if (valueType == ValueType.STRING)
                {
                    return true;
                }
            }
            catch (ParseException)
            {
                return false;
            }
            try
            {
                var string2 = @string;
                // Brackets are removed under bracket sign presentation before parsing, as in
                // setValue(string). The sign does not matter for validity.
                if ((resultSet.getQueryView().getSignPresentation() == SignPresentation.BRACKETS) &&
                    (string2[0] == '(') &&
                    (string2[string2.Length - 1] == ')')) 
                    string2 = string2.Substring(1, string2.Length - 2);
                resultSet.getNumberFormatter().parseDouble(string2);
            }
            catch (ParseException)
            {
                return false;
            }
            return true;
        }

        public override string getInvalidValue()
        {
            return invalidValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(811)]
        public override bool setInputString(string @string)
        {
            // Same result as setValue(string): true when the text was accepted.
            return setValue(@string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 190, 107, 177
        })]
        public override bool isRRISender()
        {
            // The sender is built from the provider cell on first use and shared by all
            // report-to-report methods of this cell.
            if (rriSender == null)
            {
                rriSender = new Sender(providerCell);
            }
            return rriSender.isRRISender();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 199, 107, 177
        })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
        public override List getRRIReceivers()
        {
            if (rriSender == null)
            {
                rriSender = new Sender(providerCell);
            }
            return rriSender.getRRIReceivers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 208, 107, 177
        })]
        public override bool subComponentsHaveDifferentRRIReceivers()
        {
            if (rriSender == null)
            {
                rriSender = new Sender(providerCell);
            }
            return rriSender.subComponentsHaveDifferentRRIReceivers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 222, 130, 123, 103, 117, 135, 103, 172, 103,
            130, 133, 172
        })]
        public override int getDecimalPlaces()
        {
            int decimals;
            // Without a completed list calculation, the base rules apply. A list calculation that
            // uses the data cell's decimals falls back to its own default and then to 0. Otherwise
            // the value type's default applies.
            if ((listCalculationValue == null) || !listCalculationValue.isCompleted())
            {
                decimals = getBaseDecimalPlaces();
            }
            else if (listCalculationValue.useDataCellScalingAndDecimals())
            {
                decimals = getQvDataCellDecimalPlaces();
                if (decimals < 0)
                {
                    decimals = listCalculationValue.getDefaultDecimalPlaces();
                }
                if (decimals < 0)
                {
                    decimals = 0;
                }
            }
            else
            {
                decimals = getValueType().getDefaultDecimalPlaces();
            }
            return decimals;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 31, 107, 177
        })]
        public override bool isGenericRRISender()
        {
            if (rriSender == null)
            {
                rriSender = new Sender(providerCell);
            }
            return rriSender.isGenericRRISender();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 40, 107, 177
        })]
        public override global::dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
        {
            if (rriSender == null)
            {
                rriSender = new Sender(providerCell);
            }
            return rriSender.processGenericRRI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            158, 143, 131, 107, 171, 108, 108, 144, 134, 139,
            139
        })]
        public override void setValueLock(bool @lock)
        {
            int locked = @lock ? 1 : 0;
            if (!supportsValueLocking())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            // Only a real change of state reaches the provider and raises events, so setting the
            // current state again does nothing.
            if (locked != (isValueLocked() ? 1 : 0))
            {
                providerDataEntrySupport.setValueLock(locked != 0);
                resultSet.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_POST_PROCESSING);
                // Unlocking also resets the result set's provider value checks, before the new
                // lock state is announced.
                if (locked == 0)
                {
                    resultSet.resetProviderValueChecks();
                }
                resultSet.notifyHasNewLockState();
            }
        }

        public override bool getHasVirtualEntry()
        {
            return hasVirtualEntry;
        }


        public override void setListCalculationResult(bool isResult)
        {
            this.czm = isResult;
        }

        public override bool isListCalculationResult()
        {
            return this.czm;
        }

        public virtual bool isDeltaUpdate()
        {
            return this.czl;
        }

        public virtual void resetDeltaUpdate()
        {
            this.czl = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            158, 125, 67, 107, 140
        })]
        public override void setDeleteData(bool deleteData)
        {
            int delete = deleteData ? 1 : 0;
            // Silently ignored when the provider does not support data entry, so isDeleteData then
            // stays false.
            if (providerDataEntrySupport != null)
            {
                providerDataEntrySupport.setDeleteData(delete != 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 217, 107, 142
        })]
        public override bool isDeleteData()
        {
            return providerDataEntrySupport != null && providerDataEntrySupport.isDeleteData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getProviderObject", "()Ljava.lang.Object;")]
        [LineNumberTable(1)]
        public virtual object __nc20b234f0110dca289c14e27()
        {
            // Returns the same object as getProviderObject, under the Object-typed signature named
            // in NameSig.
            return getProviderObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getListCalculationValue",
            "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValue;"
            )]
        [LineNumberTable(1)]
        public virtual IListCalculationValue __n7eddd1ea2f823756d222d224()
        {
            // Returns the same value as getListCalculationValue, under the interface-typed
            // signature named in NameSig.
            return getListCalculationValue();
        }

        [HideFromJava]
        static RsDataCell()
        {
            RsDataCellBase.czk();
        }
    }
}
