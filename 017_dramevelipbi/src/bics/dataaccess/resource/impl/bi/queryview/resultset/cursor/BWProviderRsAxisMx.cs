/*
 * Binds one axis of a query-view result set to its provider-side data. refreshData reads the axis
 * name from the consumer axis and looks up the provider query view and its matching axis. It wraps
 * the columns or rows table in a TupleElementAccessor and writes the tuple and data counts back to
 * the consumer axis. Tuple providers from createTupleProvider get this object and read its result
 * set, provider axis and accessor through the getters, so refreshData must run before they are
 * used.
 */
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor
{
	public class BWProviderRsAxisMx : ProviderRsAxisMx
	{
		/// <summary>
		/// Filled by refreshData from the result set, null until then, and cleared again by
		/// destroy.
		/// </summary>
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView providerQueryView;
		internal dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName;

		internal dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis providerAxis;

		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor.BWProviderResultSetMx providerResultSet;

		/// <summary>
		/// Rebuilt on every refreshData over the line table for the current axisName; destroy
		/// leaves it in place.
		/// </summary>
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.TupleElementAccessor tupleElementAccessor;

		internal virtual BWProviderResultSetMx getResultSet()
		{
			return this.providerResultSet;
		}

		internal virtual IProviderQvAxis getProviderAxis()
		{
			return this.providerAxis;
		}

		internal virtual TupleElementAccessor getTupleElementAccessor()
		{
			return this.tupleElementAccessor;
		}

		[LineNumberTable(new byte[]
		{
			159,
			184,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal BWProviderRsAxisMx(BWProviderResultSetMx resultSet)
		{
			// Only the result set is known at construction; axisName, the provider axis and the
			// accessor stay unset until refreshData.
			this.providerResultSet = resultSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			34,
			112,
			142
		})]
		private IRfcTable getLineTable()
		{
			// COLUMNS reads the columns table and any other axis value falls back to the rows
			// table, so only these two tables are ever returned.
			if (this.axisName == Axis.COLUMNS)
			{
				return this.providerResultSet.getColumnsTable();
			}
			return this.providerResultSet.getRowsTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(48)]
		public new virtual ProviderRsAxisTupleMx createTupleProvider()
		{
			return new BWProviderRsAxisTupleMx(this);
		}

		/// <summary>
		/// Nulls the result set, which refreshData dereferences, so this object cannot be refreshed
		/// after destroy.
		/// </summary>
		public override void destroy()
		{
			this.providerResultSet = null;
			this.providerQueryView = null;
			this.providerAxis = null;
		}

		[LineNumberTable(new byte[]
		{
			14,
			103,
			103,
			140,
			113,
			119,
			113,
			119,
			119
		})]
		public override void refreshData()
		{
			// axisName has to be set first, because getLineTable, the provider axis lookup and
			// both count lookups are keyed on it.
			IRsAxisMx axis = this.getAxis();
			IQvAxis axis2 = axis.getAxis();
			this.axisName = axis2.getAxisName();
			this.providerQueryView = this.providerResultSet.getProviderQueryView();
			this.providerAxis = this.providerQueryView.getAxis(this.axisName);
			this.tupleElementAccessor = new TupleElementAccessor(this.getLineTable());
			axis.setTuplesCount(this.providerResultSet.getTupleCount(this.axisName));
			axis.setDataCount(this.providerResultSet.getDataCount(this.axisName));
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("createTupleProvider", "()Ldramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleMx;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IProviderRsAxisTupleMx __n4a95dce148af1a012425d63f()
		{
			// Exposes createTupleProvider under the interface-typed signature, so callers holding
			// IProviderRsAxisTupleMx get the same BWProviderRsAxisTupleMx.
			return this.createTupleProvider();
		}
	}
}
