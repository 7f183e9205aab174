/*
 * Wraps an existing result-set data cell and attaches a currency or unit object to it. Each value
 * accessor, along with the measure and value exception, is forwarded to the wrapped cell. The
 * currency text, default decimal places and scaling factor come from the unit's getUnit.
 * getNumericalPrecision asks the wrapped cell only when that cell supports detail information, and
 * returns 0 otherwise. The unit is set once in the constructor; the wrapped cell can be replaced
 * afterwards through the internal setter.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit
{
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCellDetailSupport;")]
	[Implements(new string[]
	{
	    "dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCellDetailSupport"
	})]
	public class MokuRsDataCellWithUnit : java.lang.Object, IMokuRsDataCellDetailSupport, IMokuRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport
	{
		// Reads and writes baseCellField. Because the setter is internal, code in the same
		// assembly can swap the wrapped cell after construction.
		protected internal IMokuRsDataCell baseCell
		{
			[HideFromJava]
			[Signature("TT;")]
			get
			{
				return this.baseCellField;
			}
			internal set
			{
				this.baseCellField = value;
			}
		}

		// Neither argument is checked. A null cell or unit surfaces only when a forwarding method
		// or a unit getter is first called.
		[LineNumberTable(new byte[]
		{
			159, 160, 104, 103, 103
		})]
		[Signature("(TT;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/unit/MokuRsCurrencyUnit;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRsDataCellWithUnit(IMokuRsDataCell baseCell, dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsCurrencyUnit unit)
		{
			// This local is never read; every member reaches the wrapped cell through this.
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			this.baseCell = baseCell;
			this.unit = unit;
		}
		
		// Returns the unit object itself, not its inner unit.
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit getCurrencyUnit()
		{
			return this.unit;
		}
		
		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getCurrencyUnitString()
		{
			// Goes through getUnit, so the text is the inner unit's text and not the outer
			// object's.
			return this.unit.getUnit().getText();
		}
		
		[LineNumberTable(35)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getMeasure()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			// The measure comes from the wrapped cell and never from the unit.
			return mokuRsDataCellWithUnit.baseCell.getMeasure();
		}
		
		[LineNumberTable(40)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getValueException();
		}
		
		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getValueType();
		}
		
		[LineNumberTable(50)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getValue()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			// All value getters like this one hand the call to the wrapped cell unchanged, so the
			// value carries no scaling from the unit.
			return mokuRsDataCellWithUnit.baseCell.getValue();
		}
		
		[LineNumberTable(55)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getInt()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getInt();
		}
		
		[LineNumberTable(60)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Date getDate()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getDate();
		}
		
		[LineNumberTable(65)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getTimeSpan()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getTimeSpan();
		}
		
		[LineNumberTable(70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getString()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getString();
		}
		
		[LineNumberTable(75)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getBoolean()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getBoolean();
		}
		
		[LineNumberTable(80)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getLong()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			return mokuRsDataCellWithUnit.baseCell.getLong();
		}
		
		// Reports true whatever the wrapped cell is, because the default decimal places and
		// scaling factor always come from the unit.
		public virtual bool hasDataCellDetails()
		{
			return true;
		}
		
		[LineNumberTable(new byte[]
		{
			40, 112, 147
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getNumericalPrecision()
		{
			global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.MokuRsDataCellWithUnit mokuRsDataCellWithUnit = this;

			// Precision depends on the wrapped cell. For example, a wrapped cell without detail
			// support gives 0, while one with detail support gives its own value.
			if (mokuRsDataCellWithUnit.baseCell is IMokuRsDataCellDetailSupport)
			{
				return ((IMokuRsDataCellDetailSupport)mokuRsDataCellWithUnit.baseCell).getNumericalPrecision();
			}
			return 0;
		}
		
		[LineNumberTable(98)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDefaultDecimalPlaces()
		{
			// Decimal places come from the unit even when the wrapped cell has details of its own.
			return this.unit.getUnit().getDefaultDecimalPlaces();
		}
		
		[LineNumberTable(103)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDefaultScalingFactor()
		{
			// The scaling factor is taken from the unit in the same way.
			return this.unit.getUnit().getDefaultScalingFactor();
		}

		// Backing store for baseCell, reached directly by code in the same assembly.
		internal IMokuRsDataCell baseCellField;
		
		// Set only in the constructor and read by the currency and default-format getters.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuRsCurrencyUnit unit;
	}
}

#pragma warning restore 1591
