using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
	using IBIResourceList = dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using AlertLevel = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel;
	using IQvThreshold = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsCurrencyUnit = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using ITableDesignRsDataCellVirtual = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsDataCellVirtual;
	using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;
	using TdPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TdBaseGridCell = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdBaseGridCell;
	using TdDataCellSingle = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellSingle;
	using TdResultSetView = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdResultSetView;
	using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
	using IMessage = dramevel.ip.bi.@base.application.message.IMessage;
	using IReceiver = dramevel.ip.bi.@base.application.rri.IReceiver;
	using IResult = dramevel.ip.bi.@base.application.rri.IResult;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using List = java.util.List;
	using Date = java.util.Date;
	using Arrays = java.util.Arrays;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	/// <summary>
	/// This class represents a virtual data cell of a table design result set, that is
	/// a cell which exists only when the axis tuples of its row and column are calculated.
	/// It holds no value of its own and does not support data entry.
	/// </summary>
	public class TableDesignRsDataCellVirtual : AbstractTableDesignRsDataCell, ITableDesignRsDataCellVirtual, IObjectProviderAccess, System.IComparable
	{
		private readonly ITdRsAxisTuple tupleRow;

		private readonly ITdRsAxisTuple tupleCol;

		private java.lang.Double value;

		// Rounds half away from zero to the given number of decimal places.
		private static double round(double value, int decimalPlaces)
		{
			return System.Math.Round(value, System.Math.Max(0, System.Math.Min(15, decimalPlaces)), System.MidpointRounding.AwayFromZero);
		}

		// Cells are ordered by their numerical value.
		public virtual int compareTo(IRsDataCell o)
		{
			return java.lang.Double.compare(getValue(), o.getValue());
		}

		/// <summary>
		/// Looks up the overlay cell of the engine matrix that sits at the given result set
		/// position.
		/// </summary>
		public static TdBaseGridCell getPoint(TableDesignManager tdm, int rsX, int rsY)
		{
			TdResultSetView resultSetView = tdm.getEngine().getResultSetView();
			// Result set coordinates are mapped to matrix indexes per axis before the overlay
			// lookup. rsX is on the column axis and rsY is on the row axis, so the two must not be
			// swapped.
			return tdm.getEngine().getMatrix().getOverlayCell(resultSetView.toMxIndex(TdAxis.COLUMNS, rsX), resultSetView.toMxIndex(TdAxis.ROWS, rsY));
		}




		/// <summary>
		/// Creates a virtual data cell for the given row and column tuples. The cell
		/// starts without a value.
		/// </summary>
		/// <param name="tdm"> the table design manager that contains the engine and the
		///            current view </param>
		/// <param name="tupleRow"> a row tuple to which this virtual node belongs </param>
		/// <param name="tupleCol"> a column tuple to which this virtual node belongs </param>
		/// <param name="baseGridCell">
		///            a cell in the base grid (may be null) </param>
		public TableDesignRsDataCellVirtual(TableDesignManager tdm, ITdRsAxisTuple tupleRow, ITdRsAxisTuple tupleCol, TdBaseGridCell baseGridCell) : base(tdm)
		{
			this.tupleRow = tupleRow;
			this.tupleCol = tupleCol;
			value = null;
		}

		/// <summary>
		/// Creates a virtual data cell by referring to the point with the provided
		/// coordinates in the base grid.
		/// </summary>
		/// <param name="tdm">
		///            the table design manager that contains the engine and the
		///            current view </param>
		/// <param name="tupleRow"> a row tuple to which this virtual node belongs </param>
		/// <param name="tupleCol"> a column tuple to which this virtual node belongs </param>
		/// <param name="rsX"> the x coordinate in the result set grid </param>
		/// <param name="rsY"> the y coordinate in the result set grid </param>
		public TableDesignRsDataCellVirtual(TableDesignManager tdm, ITdRsAxisTuple tupleRow, ITdRsAxisTuple tupleCol, int rsX, int rsY) : this(tdm, tupleRow, tupleCol, getPoint(tdm, rsX, rsY))
		{
		}

		/// <summary>
		/// Returns the overlay cell at the first point location of the given data cell.
		/// </summary>
		/// <param name="tdm"> the table design manager that contains the engine </param>
		/// <param name="tdDataCell"> the data cell whose point locations are used </param>
		public static TdBaseGridCell getPoint(TableDesignManager tdm, TdDataCellSingle tdDataCell)
		{
			// Only the first point location is used, so the data cell must yield at least one
			// point.
			List pointLocations = tdDataCell.getPointLocations(tdm.getEngine());
			return tdm.getEngine().getMatrix().getOverlayCell(((TdPoint)pointLocations.get(0)).getX(), ((TdPoint)pointLocations.get(0)).getY());
		}

		public override double getOriginalValue()
		{
			return getBaseValue();
		}

		public override int getScalingFactor()
		{
			return 0;
		}

		/// <summary>
		/// Returns 10 to the given power. Exponents 0 to 9 come from fixed constants without a pow
		/// call.
		/// </summary>
		private static double powerOf10(int exponent)
		{
			switch (exponent)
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
				return 10000000.0;
			case 8:
				return 100000000.0;
			case 9:
				return 1000000000.0;
			default:
				// Exponents above 9 and negative exponents fall through to pow. For example, -2
				// gives 0.01 and 12 gives 1.0E12.
				return java.lang.Math.pow(10.0, exponent);
			}
		}

		public override double getBaseValue()
		{
			// A cell without a value reads as 0 here, so callers must check getBaseValueException,
			// which reports NULL in that case, to tell an empty cell from a real zero.
			return value != null ? value.doubleValue() : 0;
		}

		public override double getValue()
		{
			// The scaling factor is always 0 in this class, so the divisor is 1 and the value
			// passes through unchanged. For example, a base value of 1234.5 gives 1234.5 / 10^0 =
			// 1234.5.
			return getOriginalValue() / powerOf10(getScalingFactor());
		}

		public override int getDecimalPlaces()
		{
			return getValueType().getDefaultDecimalPlaces();
		}

		public override IQueryView getQueryView()
		{
			return tdm.getQueryView();
		}

		public override string getValueString()
		{
			// Formatting is delegated to the formatter of the query view's current result set.
			return tdm.getQueryView().getResultSet().getDataCellFormatter().getValueString(this);
		}

		public override IQvDataCell getDataCell()
		{
			// No underlying query view data cell exists for a virtual cell.
			return null;
		}

		public override ValueType getBaseValueType()
		{
			return getValueType();
		}

		public override ValueException getValueException()
		{
			return getBaseValueException();
		}

		public override ValueException getBaseValueException()
		{
			// Only NULL or NORMAL can come from this method.
			if (value == null)
			{
				return ValueException.NULL;
			}
			return ValueException.NORMAL;
		}

		public override Date getBaseDateValue()
		{
			return null;
		}

		public override string getBaseValueString()
		{
			if (getBaseValueException() == ValueException.ZERO)
			{
				return "";
			}
			return getResultSet().getDataCellFormatter().getFormattedValue(this);
		}

		public override long getBaseTimeSpan()
		{
			return 0;
		}

		public override string getBaseFormattedValue()
		{
			return getResultSet().getDataCellFormatter().getFormattedValue(this);
		}

		public override IResultSet getResultSet()
		{
			return tdm.getQueryView().getResultSet();
		}

		public override ValueType getValueType()
		{
			return ValueType.DOUBLE;
		}

		public override IRsCurrencyUnit getBaseCurrencyUnit()
		{
			return null;
		}

		public override int getBaseDecimalPlaces()
		{
			return getBaseDefaultDecimalPlaces();
		}

		public override int getBaseDefaultDecimalPlaces()
		{
			return getBaseValueType().getDefaultDecimalPlaces();
		}

		public override IRsAxisTuple getAxisTuple(Axis axis)
		{
			// Any axis other than COLUMNS or ROWS gives null.
			if (axis == Axis.COLUMNS)
			{
				return tupleCol;
			}
			else if (axis == Axis.ROWS)
			{
				return tupleRow;
			}
			return null;
		}

		public override IQueryView getSelector()
		{
			return getQueryView();
		}

		public override double getRoundedValue()
		{
			// Rounds to the default decimal places of DOUBLE, because this cell always reports
			// DOUBLE as its value type.
			return round(getValue(), getDecimalPlaces());
		}

		public override int countAlerts()
		{
			return 0;
		}

		public override AlertLevel getMaxAlertLevel()
		{
			return AlertLevel.NORMAL;
		}

		public override IQvThreshold getMaxAlertThreshold()
		{
			return null;
		}

		public override List getAlertThresholds()
		{
			// Returns an empty list rather than null, so callers can iterate without a null check.
			return Arrays.asList(new IQvThreshold[0]);
		}

		public virtual object getProviderObject()
		{
			return null;
		}

		public override int getDefaultScalingFactor()
		{
			return 0;
		}

		public override bool hasDocuments()
		{
			return false;
		}

		public override IBIResourceList getDocuments()
		{
			return null;
		}

		public override bool hasNewValue()
		{
			return false;
		}

		public override bool hasInvalidValue()
		{
			// Data entry is not supported, so validity questions throw instead of answering.
			throw new UnsupportedOperationException();
		}

		public override List getInvalidValueMessages()
		{
			throw new UnsupportedOperationException();
		}

		public override bool isDataEntryEnabled()
		{
			return false;
		}

		public override void resetValueCheck()
		{
			BIBaseRuntimeException.ne();
			// Resetting the value check is refused with a runtime exception, matching
			// isDataEntryEnabled returning false.
			throw new BIBaseRuntimeException("Data Entry is not enabled: Cannot Reset Value!");
		}

		public override bool supportsStringInput()
		{
			return false;
		}

		public override bool hasInputString()
		{
			return false;
		}

		public override string getInputString()
		{
			// No input can be stored, so the input string is the formatted value string.
			return getValueString();
		}

		public override bool setInputString(string @string)
		{
			throw new UnsupportedOperationException();
		}

		public override bool setInputString(string @string, bool isStrictEarlyCorrection)
		{
			throw new UnsupportedOperationException();
		}

		public override bool validateInputString(string @string)
		{
			throw new UnsupportedOperationException();
		}

		public override bool isRRISender()
		{
			return false;
		}

		public override List getRRIReceivers()
		{
			// Callers should check isRRISender, which is always false, before asking for
			// receivers.
			throw new UnsupportedOperationException();
		}

		public override bool isGenericRRISender()
		{
			return false;
		}

		public override IResult processGenericRRI()
		{
			// Callers should check isGenericRRISender, which is always false, before processing.
			throw new UnsupportedOperationException();
		}

		public override bool subComponentsHaveDifferentRRIReceivers()
		{
			return false;
		}

		public override bool getHasVirtualEntry()
		{
			return false;
		}

		public override IRsCurrencyUnit getCurrencyUnit()
		{
			return getBaseCurrencyUnit();
		}

		public override Date getDate()
		{
			return null;
		}

		public override long getTimeSpan()
		{
			return 0;
		}

		public override string getFormattedValue()
		{
			return getBaseFormattedValue();
		}

		public override double getBaseRoundedValue()
		{
			// Uses the base value and base decimal places, which here resolve to the same DOUBLE
			// defaults as getRoundedValue.
			return round(getBaseValue(), getBaseDecimalPlaces());
		}

		public override string getFormattedCurrencyUnitScaling()
		{
			return "";
		}

		public override Date getOriginalDate()
		{
			return null;
		}

		public override long getOriginalTimeSpan()
		{
			return 0;
		}

		public override int getNumericalPrecision()
		{
			return getValueType().getDefaultPrecision();
		}

		public override bool isDetail()
		{
			// The cell is treated as detail data and never as aggregated data.
			return true;
		}

		public override bool hasAggregatedData()
		{
			return false;
		}

		public override void setValue(double newValue)
		{
			// Each setValue overload throws, so the value of a virtual cell cannot be changed
			// through this API.
			throw new UnsupportedOperationException();
		}

		public override void setValue(Date newValue)
		{
			throw new UnsupportedOperationException();
		}

		public override void setValue(long newValue)
		{
			throw new UnsupportedOperationException();
		}

		public override bool setValue(string newValue)
		{
			throw new UnsupportedOperationException();
		}

		public override string getInvalidValue()
		{
			return "";
		}

		public override void resetValue()
		{
			// does not need to be implemented
		}

		public override bool supportsValueLocking()
		{
			return false;
		}

		public override void setValueLock(bool @lock)
		{
			// does not need to be implemented
		}

		public override bool isValueLocked()
		{
			return false;
		}

		public override int getDefaultDecimalPlaces()
		{
			return getBaseDefaultDecimalPlaces();
		}

		public override bool hasListCalculationValue()
		{
			return false;
		}

		public override bool isPermaObject()
		{
			return false;
		}

		public override IRsDataCell getPermaObject()
		{
			// The cell is not a perma object, and it returns itself in that role.
			return this;
		}

		public override bool isValueExceptionValidValue(ValueException valueException)
		{
			return false;
		}

		/// <summary>
		/// The hash is built from the column tuple and then the row tuple, the same two fields that
		/// equals compares, so equal cells hash alike. A null tuple contributes 0. For example, two
		/// null tuples give 31 * (31 * 1 + 0) + 0 = 961.
		/// </summary>
		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			result = prime * result + ((tupleCol != null) ? tupleCol.GetHashCode() : 0);
			result = prime * result + ((tupleRow != null) ? tupleRow.GetHashCode() : 0);
			return result;
		}

		/// <summary>
		/// Two virtual cells are equal when their column and row tuples match, with null matching
		/// only null. The manager and the value play no part.
		/// </summary>
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is TableDesignRsDataCellVirtual))
			{
				return false;
			}
			TableDesignRsDataCellVirtual other = (TableDesignRsDataCellVirtual) obj;
			if (tupleCol == null)
			{
				if (other.tupleCol != null)
				{
					return false;
				}
			}
			else if (!tupleCol.Equals(other.tupleCol))
			{
				return false;
			}
			if (tupleRow == null)
			{
				if (other.tupleRow != null)
				{
					return false;
				}
			}
			else if (!tupleRow.Equals(other.tupleRow))
			{
				return false;
			}
			return true;
		}

		public override bool getBoolean()
		{
			return false;
		}

		public override long getLong()
		{
			return 0;
		}

		public override void setDeleteData(bool deleteData)
		{
		}

		public override bool isDeleteData()
		{
			return false;
		}

		public override int CompareTo(object o)
		{
			// The argument must be an IRsDataCell, otherwise the cast throws.
			return compareTo((IRsDataCell) o);
		}

		/// <summary>
		/// Explicit interface bridge that returns the same tuple as the public getAxisTuple.
		/// </summary>
		IRsAxisTuple IRsDataCell.getAxisTuple(Axis axis)
		{
			return getAxisTuple(axis);
		}

		/// <summary>
		/// Explicit interface bridge so that IContext callers get the query view as the selector.
		/// </summary>
		ISelector IContext.getSelector()
		{
			return getSelector();
		}

		int System.IComparable.CompareTo(object o)
		{
			return CompareTo(o);
		}
	}

}
