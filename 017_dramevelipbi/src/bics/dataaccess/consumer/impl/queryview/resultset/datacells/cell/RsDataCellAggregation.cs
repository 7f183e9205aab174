/*
 * Represents a result cell at an aggregated node of the result set, whose content is a single
 * ListCalculationValue that starts as a shared default and is replaced only through
 * setValue(ListCalculationValue). Almost every value, type, currency and precision getter
 * delegates to that object. Formatting and value strings come from the result set's data cell
 * formatter, and the formatted string is cached until the value changes. The aggregation type is
 * derived from the first result member found on the row tuple and on the column tuple. Direct
 * edits, locking and string input throw UnsupportedOperationException, and list calculation,
 * documents and report-interface features report nothing.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell {
	
	using ListCalculationValue = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue;
	
	using IListCalculationValue = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValue;
	
	using QvCharacteristicResultAggregationType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType;
	
	using ResultSetConstants = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
	
	using RsAxisTupleBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase;
	
	using IProviderRsDataCell = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell;
	
	using IRsCurrencyUnit = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit;
	
	using IBIResourceList = dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList;
	
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	
	using IQvCharacteristicMemberResult = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult;
	
	using IQvStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
	
	using IResult = dramevel.ip.bi.@base.application.rri.IResult;
	
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	
	using Date = java.util.Date;
	
	using List = java.util.List;
	
	using Collections = java.util.Collections;
	
	using Iterator = java.util.Iterator;
	
	/// <summary>
	/// Implements values/content cells of aggregations
	/// within non-leaf internal nodes of the result hierarchy.
	/// 
	/// value and valueType are fixed within an aggregation, so changing the
	/// value should not be possible. However, the value and valueType are not
	/// fixed right from the start...
	/// </summary>
	public class RsDataCellAggregation : RsDataCellBase {
		
		static RsDataCellAggregation() {
			// One shared instance, created once per type, with the UNDEFINED value exception;
			// every new cell points at it until setValue replaces it.
			DEFAULT_VALUE = new ListCalculationValue(null, ResultSetConstants.ValueException.UNDEFINED, true);
		}
		
		private static readonly ListCalculationValue DEFAULT_VALUE;
		/// <summary>
		/// Source for nearly every getter below. destroy sets it to null, so those getters must not
		/// be called after destroy.
		/// </summary>
		private ListCalculationValue value;
		
		/// <summary>
		/// Lazy cache for getFormattedValue; null means not yet computed.
		/// </summary>
		private string formattedValue;

		public RsDataCellAggregation(ResultSet resultSet, RsAxisTupleBase columnsTuple, RsAxisTupleBase rowsTuple) {
			// setup runs before value is set, so the base class has the result set and both tuples
			// in place first.
			base.setup(resultSet, columnsTuple, rowsTuple);
			this.value = DEFAULT_VALUE;
		}
		
		public virtual void setValue(ListCalculationValue value) {
			this.value = value;
			// Clears the cache so the next getFormattedValue call formats the new value rather
			// than returning the old text.
			this.formattedValue = null;
		}
		
		/// <summary>
		/// Returns false only when both tuples have a result aggregation type and the two differ,
		/// for example COUNT on rows and DEFAULT_AGGREGATION on columns. If either side is null the
		/// cell is valid.
		/// </summary>
		public virtual bool isValidForAggregation() {
			QvCharacteristicResultAggregationType rowsTupleAggregationType = getAggregationType(rowsTuple);
			QvCharacteristicResultAggregationType columnsTupleAggregationType = getAggregationType(columnsTuple);
			if (rowsTupleAggregationType != null && columnsTupleAggregationType != null && rowsTupleAggregationType != columnsTupleAggregationType) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Merges the two tuple types. If they are equal, or columns is null, rows wins; if only
		/// rows is null, columns wins; if both are set and differ, the result is null. When both
		/// are null, null is returned from the first branch.
		/// </summary>
		internal virtual QvCharacteristicResultAggregationType getAggregationType() {
			QvCharacteristicResultAggregationType rowsTupleAggregationType = getAggregationType(rowsTuple);
			QvCharacteristicResultAggregationType columnsTupleAggregationType = getAggregationType(columnsTuple);
			if (rowsTupleAggregationType == columnsTupleAggregationType || columnsTupleAggregationType == null) {
				return rowsTupleAggregationType;
			}
			else if (rowsTupleAggregationType == null) {
				return columnsTupleAggregationType;
			}
			else {
				return null;
			}
		}
		
		public override double getValue() {
			return value.getValue();
		}
		
		public override Date getDate() {
			return value.getDate();
		}
		
		public override long getTimeSpan() {
			return value.getTimeSpan();
		}
		
		public override ValueType getValueType() {
			return value.getValueType();
		}
		
		public override int getDefaultScalingFactor() {
			return value.getDefaultScalingFactor();
		}
		
		/// <summary>
		/// Scans the tuple's characteristic members in iterator order and lets the first one whose
		/// type is a result decide. Returns null if no member is a result.
		/// </summary>
		private QvCharacteristicResultAggregationType getAggregationType(RsAxisTupleBase tuple) {
			Iterator i = tuple.characteristicMemberIterator();
			while (i.hasNext()) {
				IQvCharacteristicMember memberAxis = ((IQvCharacteristicMember) i.next());
				if (memberAxis.getType().isResult()) {
					if (memberAxis is IQvStructureMember) {
						// structure members have no aggregation type
						return QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION;
					}
					// Any result member that is not a structure member is cast to
					// IQvCharacteristicMemberResult, so every result member must implement one of
					// the two interfaces.
					return ((IQvCharacteristicMemberResult) memberAxis).getAggregationType();
				}
			}
			return null;
		}
		
		/// <summary>
		/// This cell has no provider-side counterpart and holds no list calculation state, so these
		/// getters return null or false and the setters do nothing.
		/// </summary>
		override public IProviderRsDataCell getProviderObject() {
			return null;
		}

		public override IListCalculationValue getListCalculationValue() {
			return null;
		}

		public override void resetListCalculationValue() {
		}

		public override void setListCalculationValue(ListCalculationValue listCalculationValue) {
		}

		public override void setListCalculationResult(bool isResult) {
		}

		public override bool isListCalculationResult() {
			return false;
		}

		public override string getFormattedValue() {
			if (formattedValue == null) {
				// If the formatter returns null, nothing is cached and the formatter is called
				// again on the next request.
				formattedValue = resultSet.getDataCellFormatter().getFormattedValue(this);
			}
			return formattedValue;
		}

		public override int getBaseDecimalPlaces() {
			// get the datacell-dependent value
			int decimalPlaces = getQvDataCellDecimalPlaces();
			if (decimalPlaces < 0) {
				decimalPlaces = 0;
			}
			return decimalPlaces;
		}

		/// <summary>
		/// The value is never edited in place, so the original and current values are always the
		/// same.
		/// </summary>
		public override double getOriginalValue() {
			return getValue();
		}

		public override Date getOriginalDate() {
			return getDate();
		}

		public override long getOriginalTimeSpan() {
			return getTimeSpan();
		}

		public override int getNumericalPrecision() {
			return value.getNumericalPrecision();
		}

		public override bool isDetail() {
			return false;
		}

		public override bool hasAggregatedData() {
			return true;
		}

		/// <summary>
		/// Only setValue(ListCalculationValue) may change the content; the typed setters and
		/// resetValue reject edits.
		/// </summary>
		public override void setValue(double newValue) {
			throw new java.lang.UnsupportedOperationException();
		}

		public override void setValue(Date newValue) {
			throw new java.lang.UnsupportedOperationException();
		}

		public override void setValue(long newValue) {
			throw new java.lang.UnsupportedOperationException();
		}

		public override bool setValue(string newValue) {
			throw new java.lang.UnsupportedOperationException();
		}

		public override string getInvalidValue() {
			// An aggregation value cannot be invalid
			return null;
		}

		public override void resetValue() {
			throw new java.lang.UnsupportedOperationException();
		}

		public override bool supportsValueLocking() {
			return false;
		}

		public override void setValueLock(bool @lock) {
			throw new java.lang.UnsupportedOperationException();
		}

		public override bool isValueLocked() {
			return false;
		}

		public override int getDefaultDecimalPlaces() {
			return value.getDefaultDecimalPlaces();
		}

		public override bool hasListCalculationValue() {
			return false;
		}

		public override bool hasDocuments() {
			return false;
		}

		public override IBIResourceList getDocuments() {
			return null;
		}

		public override bool hasNewValue() {
			return false;
		}

		public override bool hasInvalidValue() {
			return false;
		}

		public override List getInvalidValueMessages() {
			return null;
		}

		public override bool isDataEntryEnabled() {
			return false;
		}

		public override bool supportsStringInput() {
			return false;
		}

		public override bool setInputString(string @string) {
			throw new java.lang.UnsupportedOperationException();
		}

		public override bool validateInputString(string @string) {
			throw new java.lang.UnsupportedOperationException();
		}

		public override bool isRRISender() {
			return false;
		}

		/// <summary>
		/// Returns an empty list rather than null, so callers can iterate without a null check.
		/// </summary>
		public override List getRRIReceivers() {
			return Collections.emptyList();
		}

		public override bool isGenericRRISender() {
			return false;
		}

		public override IResult processGenericRRI() {
			return null;
		}

		public override bool subComponentsHaveDifferentRRIReceivers() {
			return false;
		}

		internal override string getBaseStringValue() {
			return null;
		}

		/// <summary>
		/// When the value defers to the data cell, the fallback chain is the data cell's setting,
		/// then the value's default, then 0. For example, -1 then 2 gives 2, and -1 then -1 gives
		/// 0. Otherwise the value type's default is used, with no clamp.
		/// </summary>
		public override int getDecimalPlaces() {
			int dp;
			if (value.useDataCellScalingAndDecimals()) {
				dp = getQvDataCellDecimalPlaces();
				if (dp < 0) {
					dp = value.getDefaultDecimalPlaces();
				}
				if (dp < 0) {
					dp = 0;
				}
			}
			else {
				dp = getValueType().getDefaultDecimalPlaces();
			}
			return dp;
		}

		/// <summary>
		/// Tries the data cell scaling factor, then the value's default, then
		/// getDefaultScalingFactor(), moving on only while the result is negative. In this class
		/// getDefaultScalingFactor() also reads value, so a negative result can still be returned.
		/// </summary>
		public override int getScalingFactor() {
			int sf = getQvDataCellScalingFactor();
			if (sf < 0) {
				sf = value.getDefaultScalingFactor();
				if (sf < 0) {
					sf = getDefaultScalingFactor();
				}
			}
			return sf;
		}

		/// <summary>
		/// Unlike getFormattedValue, this result is not cached and is formatted on every call.
		/// </summary>
		public override string getValueString() {
			return resultSet.getDataCellFormatter().getValueString(this);
		}

		public override bool getHasVirtualEntry() {
			return false;
		}

		public override ResultSetConstants.ValueException getValueException() {
			return value.getValueException();
		}

		public override IRsCurrencyUnit getCurrencyUnit() {
			return value.getCurrencyUnit();
		}

		public override bool getBoolean() {
			return value.getBoolean();
		}

		public override long getLong() {
			return value.getLong();
		}

		/// <summary>
		/// When the value carries no type, the type is derived: COUNT aggregation gives INTEGER,
		/// otherwise the data cell's base type is used if present, and otherwise DOUBLE.
		/// </summary>
		public override ValueType getBaseValueType() {
			if (value.getValueType() == null) {
				QvCharacteristicResultAggregationType cellAggregationType = getAggregationType();
				if (cellAggregationType == QvCharacteristicResultAggregationType.COUNT) {
					return ValueType.INTEGER;
				}
				else if (qvDataCell != null) {
					return qvDataCell.getBaseValueType();
				}
				else {
					return ValueType.DOUBLE;
				}
			}
			return value.getValueType();
		}

		public override ResultSetConstants.ValueException getBaseValueException() {
			return value.getValueException();
		}

		public override IRsCurrencyUnit getBaseCurrencyUnit() {
			return value.getCurrencyUnit();
		}

		public override double getBaseValue() {
			return value.getValue();
		}

		public override Date getBaseDateValue() {
			return value.getDate();
		}

		public override long getBaseTimeSpan() {
			return value.getTimeSpan();
		}

		public override void destroy() {
			this.value = null;
		}

		/// <summary>
		/// Aggregation cells are never marked for deletion, so this flag is ignored and
		/// isDeleteData always reports false.
		/// </summary>
		public override void setDeleteData(bool deleteData) {
			// do nothing
		}

		public override bool isDeleteData() {
			return false;
		}
	}
}
