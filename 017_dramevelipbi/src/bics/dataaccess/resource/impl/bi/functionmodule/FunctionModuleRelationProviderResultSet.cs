/*
 * Presents an RFC result table as a relational result set and also as its own record cursor.
 * getState reports invalid variable values for a null table, no data for an empty table, and data
 * available otherwise. getRecords rewinds the table and returns this object. After that,
 * nextRecord advances row by row, and each typed getter reads the current row through the accessor
 * of a FunctionModuleRelationalProviderField.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.provider.relational;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.functionmodule;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.functionmodule
{
	internal sealed class FunctionModuleRelationProviderResultSet : java.lang.Object, IResultSet, IRecords
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private IRfcTable resultTable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasNextRecord()
		{
			return resultTable.hasNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FunctionModuleRelationProviderResultSet(IRfcTable table)
		{
			resultTable = table;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState()
		{
			if (resultTable == null)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.INVALID_VARIABLE_VALUES;
			}
			if (resultTable.size() == 0)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_AVAILABLE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRecords getRecords()
		{
			// After rewinding, the cursor sits before the first row, so nextRecord must succeed
			// once before any value is read; calling getRecords again restarts the iteration.
			resultTable.beforeFirstRow();
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool nextRecord()
		{
			// At the end of the table this returns false and leaves the cursor where it is.
			if (!hasNextRecord())
			{
				return false;
			}
			resultTable.nextRow();
			return true;
		}

		public bool isNullValue(IField field)
		{
			// Always false, so the result set never reports nulls, whatever the table holds.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double getDouble(IField field)
		{
			// The cast throws InvalidCastException for any other IField implementation; the same
			// holds for every typed getter below.
			return resultTable.getDouble(((FunctionModuleRelationalProviderField)(object)field).getFieldAccessor());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getInt(IField field)
		{
			return resultTable.getInt(((FunctionModuleRelationalProviderField)(object)field).getFieldAccessor());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Date getDate(IField field)
		{
			return resultTable.getCalendarDay(((FunctionModuleRelationalProviderField)(object)field).getFieldAccessor());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public long getTimeSpan(IField field)
		{
			return resultTable.getTimeSpan(((FunctionModuleRelationalProviderField)(object)field).getFieldAccessor());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::System.String getString(IField field)
		{
			return resultTable.getString(((FunctionModuleRelationalProviderField)(object)field).getFieldAccessor());
		}
	}
}
