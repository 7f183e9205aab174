/*
 * Base cell of a relational result set: createByValueType picks the concrete subclass from a value
 * type. createDataCell fills a cell from one record, and calculateResult builds an aggregated cell
 * over a set of detail cells. The valueException field (NULL, NORMAL, ZERO, NO_PRESENTATION,
 * UNDEFINED) records whether and how a value can be shown. checkDataCellForAggregation and
 * addDataCellInformation use it to decide whether two cells still need arithmetic. In this class
 * every typed getter throws UnsupportedOperationException, and each aggregation hook only marks
 * the result UNDEFINED.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport"
	})]
	public abstract class RelRsDataCell : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport
	{
		// True only for cells built by calculateResult; copyContent does not carry it over.
		private bool calculatedValue;
		// Source of the key figure and the aggregation mode; setRecord reads it, so it must be
		// assigned before setRecord runs.
		protected internal global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructureMemberDataCell dataCell;
		// Comes from the key figure's value field in setRecord, or is INTEGER for COUNT cells.
		// Other aggregated cells leave it null until calculateResult copies it from the first
		// detail cell.
		private global::dramevel.ip.bi.@base.application.@base.ValueType valueType;
		protected internal global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException;
		// Stays null unless the key figure implements IKeyfigureDetails and yields a currency
		// field value or a fixed unit.
		protected internal global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit currencyUnit;

		// Maps a value type to a subclass, with the string check first. CALENDAR_DAY and DATE_TIME
		// share the date cell, and TIMESPAN, DOUBLE, INTEGER and PERCENT each have their own. Any
		// other type ends in an ApplicationProgramErrorException naming the type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			24,
			107,
			136,
			118,
			136,
			107,
			136,
			107,
			141,
			107,
			136,
			107,
			168
		})]
		private static global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell createByValueType(global::dramevel.ip.bi.@base.application.@base.ValueType vt)
		{
			if (vt.isString())
			{
				return new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellString();
			}
			if (vt == global::dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY || vt == global::dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
			{
				return new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellDate();
			}
			if (vt == global::dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				return new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellTime();
			}
			if (vt == global::dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellDouble.hum();
				return new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellDouble();
			}
			if (vt == global::dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)
			{
				return new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellInteger();
			}
			if (vt == global::dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
			{
				return new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellPercent();
			}
			global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException.cvh();
			throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new global::java.lang.StringBuilder("Invalid type: ").append(vt.getName()).ToString()));
		}

		// Reads the cell's value type and null state from the record and resolves its currency
		// unit through the shared container. The container is passed the unit id and the key
		// figure's hasCurrency flag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			55,
			108,
			103,
			108,
			108,
			107,
			101,
			139,
			107,
			103,
			107,
			103,
			114,
			105,
			148,
			112,
			184
		})]
		protected internal virtual void setRecord(IRecords @record, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitContainer currencyUnitContainer)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure provKeyFigure = this.dataCell.getProviderKeyFigure();
			IField field = provKeyFigure.getValueField();
			this.valueType = field.getValueType();
			// A null field value gives NULL; any other value, including zero, gives NORMAL here.
			if (@record.isNullValue(field))
			{
				this.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
			}
			else
			{
				this.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
			}
			// Only detailed key figures carry currency information; for others currencyUnit keeps
			// its previous value.
			if (provKeyFigure is global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails keyFigureDetails = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails)provKeyFigure;
				if (keyFigureDetails.hasCurrencyUnitField())
				{
					IField currencyUnitField = keyFigureDetails.getCurrencyUnitField();
					// When the key figure has a currency field but the record holds null there, no
					// unit is set and the fixed unit below is not consulted.
					if (currencyUnitField != null && !@record.isNullValue(currencyUnitField))
					{
						string currencyUnitId = @record.getString(currencyUnitField);
						this.currencyUnit = currencyUnitContainer.get(currencyUnitId, keyFigureDetails.hasCurrency());
						return;
					}
				}
				else if (keyFigureDetails.hasFixCurrencyUnit())
				{
					// A fixed unit is used only when the key figure has no currency unit field at
					// all.
					this.currencyUnit = currencyUnitContainer.get(keyFigureDetails.getFixCurrencyUnit(), keyFigureDetails.hasCurrency());
				}
			}
		}

		public global::dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return this.valueType;
		}

		// Copies the four base fields by reference, so both cells then share the same member data
		// cell and currency unit object; calculatedValue is left as it was.
		[LineNumberTable(new byte[]
		{
			161,
			63,
			108,
			108,
			108,
			108
		})]
		protected internal virtual void copyContent(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell masterDataCell)
		{
			this.dataCell = masterDataCell.dataCell;
			this.valueException = masterDataCell.valueException;
			this.valueType = masterDataCell.valueType;
			this.currencyUnit = masterDataCell.currencyUnit;
		}

		// Chooses the cell class for an aggregated result and its starting value exception. For
		// example, COUNT over a DOUBLE member still yields an integer cell typed INTEGER. SUM over
		// the same member yields a double cell whose valueType stays null here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			39,
			135,
			98,
			107,
			102,
			112,
			101,
			140,
			107,
			107,
			107,
			112,
			139
		})]
		private static global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell createForAggregationMode(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructureMemberDataCell cell)
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode aggregationMode = cell.getAggregationMode();
			global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell result;
			if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT)
			{
				result = new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellInteger();
				((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCellInteger)result).valueType = global::dramevel.ip.bi.@base.application.@base.ValueType.INTEGER;
			}
			else
			{
				// The subclass comes from the member's value type, but the valueType field itself
				// is not set on this path.
				result = global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell.createByValueType(cell.getValueType());
			}
			result.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
			// NO_AGGREGATION becomes NO_PRESENTATION and UNKNOWN becomes UNDEFINED; every other
			// mode starts as NORMAL.
			if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.NO_AGGREGATION)
			{
				result.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_PRESENTATION;
			}
			else if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.UNKNOWN)
			{
				result.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
			}
			return result;
		}

		// At this level no arithmetic is done and the detail cells are ignored; the result is
		// simply marked UNDEFINED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			251,
			107
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal virtual void sum(global::java.util.Set detailDataCells)
		{
			this.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
		}

		// Like sum here, this only marks the result UNDEFINED without counting anything.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		[LineNumberTable(new byte[]
		{
			161,
			15,
			107
		})]
		protected internal virtual void count(global::java.util.Set detailDataCells)
		{
			this.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
		}

		// Leaves the value unset and marks the result UNDEFINED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			35,
			107
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal virtual void maximum(global::java.util.Set detailDataCells)
		{
			this.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
		}

		// Leaves the value unset and marks the result UNDEFINED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		[LineNumberTable(new byte[]
		{
			161,
			25,
			107
		})]
		protected internal virtual void minimum(global::java.util.Set detailDataCells)
		{
			this.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
		}

		// Leaves the value unset and marks the result UNDEFINED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			5,
			107
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal virtual void average(global::java.util.Set detailDataCells)
		{
			this.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			167,
			232,
			77,
			231,
			51
		})]
		public RelRsDataCell()
		{
			// Every new cell starts as a non-calculated cell; only calculateResult flips this
			// flag.
			this.calculatedValue = false;
		}

		// Builds a cell for one record. The key figure's value field decides the subclass,
		// dataCell is attached, and then setRecord fills value type, null state and currency. The
		// order matters because setRecord reads dataCell.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			191,
			103,
			103,
			103,
			103,
			103,
			104
		})]
		public static global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell createDataCell(IRecords @record, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructureMemberDataCell dataCell, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsCurrencyUnitContainer currencyUnitContainer)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure provKeyFigure = dataCell.getProviderKeyFigure();
			IField field = provKeyFigure.getValueField();
			global::dramevel.ip.bi.@base.application.@base.ValueType valueType = field.getValueType();
			global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell result = global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell.createByValueType(valueType);
			result.dataCell = dataCell;
			result.setRecord(@record, currencyUnitContainer);
			return result;
		}

		internal virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructureMemberDataCell getRelStructureMemberDataCell()
		{
			return this.dataCell;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			18,
			108,
			103
		})]
		internal virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell copy()
		{
			// A fresh instance of the same subclass receives the base fields through copyContent,
			// which subclasses may extend since it is virtual.
			global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell result = global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell.createByValueType(this.getValueType());
			result.copyContent(this);
			return result;
		}

		internal virtual bool isCalculatedValue()
		{
			return this.calculatedValue;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit getCurrencyUnit()
		{
			return this.currencyUnit;
		}

		// Always null at this level, even when currencyUnit is set.
		public virtual string getCurrencyUnitString()
		{
			return null;
		}

		// Throws at this level; the typed getters below do the same unless a subclass supplies
		// them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(153)]
		public virtual int getNumericalPrecision()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(161)]
		public virtual int getDefaultDecimalPlaces()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		// Throws UnsupportedOperationException in this class regardless of the value type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(169)]
		public virtual double getValue()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(177)]
		public virtual long getInt()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(186)]
		public virtual long getLong()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		// Throws here; no date value is stored at this level.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(194)]
		public virtual global::java.util.Date getDate()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(202)]
		public virtual long getTimeSpan()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		// Throws here; no string value is stored at this level.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(210)]
		public virtual string getString()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
		{
			return this.valueException;
		}

		// Decides whether dataCell2 should take part in aggregation into this cell. Value types
		// must be the same object, or an ApplicationProgramErrorException is thrown. An invalid
		// value on either side gives false, and an invalid dataCell2 also passes its exception to
		// this cell. Otherwise the result is true unless dataCell2 is NULL or ZERO.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			116,
			113,
			223,
			32,
			112,
			194,
			144,
			108,
			194,
			144,
			194,
			112,
			194
		})]
		internal virtual bool checkDataCellForAggregation(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell dataCell2)
		{
			if (this.getValueType() != dataCell2.getValueType())
			{
				global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException.cvh();
				throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new global::java.lang.StringBuilder("Incompatible value types: ").append(this.getValueType()).append(" / ").append(dataCell2.getValueType()).ToString()));
			}
			if (!this.valueException.isValidValue())
			{
				return false;
			}
			// This cell takes over the other cell's invalid state so the aggregate reports it
			// instead of a partial value.
			if (!dataCell2.valueException.isValidValue())
			{
				this.valueException = dataCell2.valueException;
				return false;
			}
			// For example, this NORMAL and dataCell2 ZERO gives false; both NORMAL gives true.
			return !(dataCell2.valueException == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL) && !(dataCell2.valueException == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO);
		}

		// Merges only the exception bookkeeping of dataCell2 into this cell. It returns true when
		// nothing more is needed and false when both cells hold ordinary values that still need
		// arithmetic. NULL is checked before ZERO.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			154,
			113,
			223,
			32,
			112,
			194,
			144,
			108,
			194,
			144,
			194,
			144,
			103,
			194,
			112,
			162,
			144,
			103,
			194
		})]
		internal virtual bool addDataCellInformation(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell dataCell2)
		{
			if (this.getValueType() != dataCell2.getValueType())
			{
				global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException.cvh();
				throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new global::java.lang.StringBuilder("Incompatible value types: ").append(this.getValueType()).append(" / ").append(dataCell2.getValueType()).ToString()));
			}
			// An already invalid cell absorbs anything without change.
			if (!this.valueException.isValidValue())
			{
				return true;
			}
			if (!dataCell2.valueException.isValidValue())
			{
				this.valueException = dataCell2.valueException;
				return true;
			}
			// Nothing to add from a null cell, so this cell stays as it is, even if it is ZERO.
			if (dataCell2.valueException == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL)
			{
				return true;
			}
			if (this.valueException == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL)
			{
				// A null cell takes over the other cell completely, exception and currency
				// included. For example, NULL plus ZERO ends as ZERO.
				this.copyContent(dataCell2);
				return true;
			}
			if (dataCell2.valueException == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO)
			{
				return true;
			}
			// For example, this ZERO and dataCell2 NORMAL: this cell copies dataCell2's content,
			// becomes NORMAL and returns true.
			if (this.valueException == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO)
			{
				this.copyContent(dataCell2);
				return true;
			}
			// Both cells carry values that need combining, which is left to the caller.
			return false;
		}

		// Builds the aggregated cell for a structure member from a set of detail cells. It reads
		// the first element of dataCells, so an empty set ends in the NoSuchElementException from
		// the iterator. The currency unit and, where missing, the value type come from that first
		// element in the set's iteration order.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/RelStructureMemberDataCell;Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			199,
			103,
			103,
			103,
			123,
			107,
			155,
			107,
			171,
			103,
			107,
			103,
			112,
			103,
			103,
			112,
			103,
			112,
			103,
			112,
			103,
			123,
			103,
			101,
			103,
			139
		})]
		internal static global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell calculateResult(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructureMemberDataCell cell, global::java.util.Set dataCells)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell result = global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell.createForAggregationMode(cell);
			result.dataCell = cell;
			result.calculatedValue = true;
			result.currencyUnit = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell)dataCells.iterator().next()).currencyUnit;
			// Fills the type for non-COUNT results, which createForAggregationMode leaves untyped.
			if (result.valueType == null)
			{
				result.valueType = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell)dataCells.iterator().next()).valueType;
			}
			if (result.valueException == null)
			{
				result.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
			}
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode aggregationMode = cell.getAggregationMode();
			if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SUM)
			{
				result.sum(dataCells);
			}
			else if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT)
			{
				// A count carries no unit, so the currency taken from the first detail cell is
				// dropped; for example, a COUNT over three EUR cells ends with currencyUnit null.
				result.count(dataCells);
				result.currencyUnit = null;
			}
			else if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MAX)
			{
				result.maximum(dataCells);
			}
			else if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MIN)
			{
				result.minimum(dataCells);
			}
			else if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.AVERAGE)
			{
				result.average(dataCells);
			}
			else if (aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.NO_AGGREGATION || aggregationMode == global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.UNKNOWN)
			{
				result.currencyUnit = null;
			}
			else
			{
				// Any mode not handled above yields an undefined value without a unit.
				result.currencyUnit = null;
				result.valueException = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
			}
			return result;
		}

		// Adds dataCell2 into this cell by summing the pair with this cell as the result. The
		// insertion-ordered set puts this first, so this cell's currency comes first in the
		// iteration. If dataCell2 equals this, the set holds one element only.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			238,
			103,
			104,
			104,
			103
		})]
		internal virtual void addDataCell(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell dataCell2)
		{
			global::java.util.LinkedHashSet temp = new global::java.util.LinkedHashSet(2);
			temp.add(this);
			temp.add(dataCell2);
			this.sum(temp);
		}

		// Throws at this level, like the other typed getters.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(444)]
		public virtual int getDefaultScalingFactor()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		// Always false in this class, so callers do not look for cell details.
		public virtual bool hasDataCellDetails()
		{
			return false;
		}

		// Throws at this level; no boolean value is stored here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(460)]
		public virtual bool getBoolean()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}
	}
}
