/*
 * Represents an empty, null-valued result-set cell: it reports value type DOUBLE and value
 * exception NULL, and its typed getters return zero, false, null or an empty string whatever the
 * base state holds. Its setup picks tuples for a row index and a column index from the result
 * set's axes and passes both entry flags as false, so after setup the cell holds no rare content
 * and is not entry-enabled. As an RRI sender it defers to the query view and builds its member
 * context from its two tuples. A single empty currency unit, created in the static initializer, is
 * shared by all instances.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.rri;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport", "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender" })]
	public class ProviderRsDataCellNull : ProviderRsDataCellBase, IProviderRsDataCell, IProviderRsDataCellCurrencyUnitSupport, IProviderRRISender, dramevel.ip.bi.@base.application.rri.ISender
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}

		// Shared by every instance; getCurrencyUnit returns this one object.
		private static ProviderRsCurrencyUnitEmpty s_currencyUnit;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			168,
			102
		})]
		public ProviderRsDataCellNull()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			172,
			98,
			162,
			145,
			108,
			205,
			145,
			108,
			205,
			112
		})]
		internal virtual void setup(ProviderResultSet resultSet, int rowIndex, int columnIndex)
		{
			// An axis without tuples leaves its tuple null; otherwise the index must lie within
			// the axis, or List.get throws.
			ProviderRsAxisTupleBase rowsTuple = null;
			ProviderRsAxisTupleBase columnsTuple = null;
			List tuples = resultSet.getAxis(Axis.ROWS).getTuples();
			if (tuples.size() > 0)
			{
				rowsTuple = (ProviderRsAxisTupleBase)tuples.get(rowIndex);
			}
			tuples = resultSet.getAxis(Axis.COLUMNS).getTuples();
			if (tuples.size() > 0)
			{
				columnsTuple = (ProviderRsAxisTupleBase)tuples.get(columnIndex);
			}
			// The value is fixed at 0 and both entry flags are false, so the base stores a tuple
			// or the result set rather than rare content.
			base.setup(resultSet, 0f, columnsTuple, rowsTuple, false, false);
		}

		public override double getValue()
		{
			// Always 0, ignoring the stored value and any planning value.
			return 0f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(64)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(72)]
		public override ResultSet.ValueException getValueException()
		{
			return ResultSet.ValueException.NULL;
		}

		public override Date getDate()
		{
			return null;
		}

		public override long getTimeSpan()
		{
			return 0L;
		}

		public override long getInt()
		{
			return 0L;
		}

		public override string getString()
		{
			return null;
		}

		public override string getCurrencyUnitString()
		{
			return "";
		}

		public override IProviderRsCurrencyUnit getCurrencyUnit()
		{
			return (IProviderRsCurrencyUnit)(object)s_currencyUnit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(128)]
		public virtual bool isRRISender()
		{
			return getQueryView().isRRISender();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(136)]
		public virtual List getRRIReceivers()
		{
			return getQueryView().getSpecificRRIReceivers(this);
		}

		public virtual IProviderCharacteristic getFocusCharacteristic()
		{
			return null;
		}

		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(160)]
		public virtual bool isGenericRRISender()
		{
			return getQueryView().isGenericRRISender();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			118,
			108
		})]
		public virtual IResult processGenericRRI()
		{
			// Server state is synchronized before the generic receiver processes this cell.
			getQueryView().synchronizeServerState();
			return getQueryView().getGenericRRIReceiver().processRRI(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			127,
			102,
			199,
			135,
			102,
			178,
			167,
			102,
			178
		})]
		public virtual List getMemberContext()
		{
			// Row-tuple members come first, then column-tuple members; a missing tuple adds
			// nothing, and each tuple that is present must implement IProviderRRISender or the
			// cast throws.
			ArrayList arrayList = new ArrayList();
			getResultSet();
			object tuple = getRowsTuple();
			if (tuple != null)
			{
				arrayList.addAll((Collection)((IProviderRRISender)tuple).getMemberContext());
			}
			tuple = getColumnsTuple();
			if (tuple != null)
			{
				arrayList.addAll((Collection)((IProviderRRISender)tuple).getMemberContext());
			}
			return arrayList;
		}

		public override bool getBoolean()
		{
			return false;
		}

		internal override int getKid()
		{
			// Every null cell reports the same kid, 0.
			return 0;
		}

		public override long getLong()
		{
			return 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void auc()
		{
		}

		[LineNumberTable(23)]
		static ProviderRsDataCellNull()
		{
			ProviderRsCurrencyUnitEmpty.gbm();
			// Created once when the type is initialized, after the call to
			// ProviderRsCurrencyUnitEmpty.gbm().
			s_currencyUnit = new ProviderRsCurrencyUnitEmpty();
		}
	}
}
