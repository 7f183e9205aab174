/*
 * Reads the element index, member table index, level and drill state columns of a table of tuple
 * elements. The constructor resolves one field accessor per column up front. Each getter then
 * reads either a structure the caller passes or the held table, whose row is chosen with setRow.
 * Drill state is decoded from its integer code into a Hierarchy.DrillState value.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.rfcproxy;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors
{
	public class TupleElementAccessor : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcTable m_table;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor m_elementIndex;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor m_memberTableIndex;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor m_level;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor m_drillState;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {62, 159, 5, 134, 134, 134})]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState(IRfcStructure structure)
		{
			// Code 3 maps to EXPANDED, 2 to COLLAPSED and 4 to DRILL_DOWN; every other value,
			// including 0 or a negative number, yields LEAF.
			switch (structure.getInt(this.m_drillState))
			{
			case 3:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
			case 2:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED;
			case 4:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.DRILL_DOWN;
			default:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			172,
			104,
			103,
			113,
			113,
			113,
			113
		})]
		public TupleElementAccessor(IRfcTable structure)
		{
			// Accessors are resolved once here by column name, so the getters pass accessors
			// rather than column names.
			this.m_table = structure;
			this.m_elementIndex = structure.createFieldAccessor("ELEMENT_INDEX");
			this.m_memberTableIndex = structure.createFieldAccessor("MEMBER_TABLE_INDEX");
			this.m_level = structure.createFieldAccessor("LEVEL");
			this.m_drillState = structure.createFieldAccessor("DRILL_STATE");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(45)]
		public virtual int getElementIndex(IRfcStructure structure)
		{
			return structure.getInt(this.m_elementIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(54)]
		public virtual int getElementIndex()
		{
			// Reads through the held table, so the result depends on the row last passed to
			// setRow; this form and the structure overload share the same accessors.
			return this.m_table.getInt(this.m_elementIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(64)]
		public virtual int getMemberTableIndex(IRfcStructure structure)
		{
			return structure.getInt(this.m_memberTableIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(73)]
		public virtual int getMemberTableIndex()
		{
			return this.m_table.getInt(this.m_memberTableIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(83)]
		public virtual int getLevel(IRfcStructure structure)
		{
			return structure.getInt(this.m_level);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(92)]
		public virtual int getLevel()
		{
			return this.m_table.getInt(this.m_level);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(102)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
		{
			// Passes the table itself as the structure, so both forms use the same code decoding.
			return this.getDrillState(this.m_table);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			80,
			108
		})]
		public virtual void setRow(int row)
		{
			// Moves the row that every parameterless getter reads.
			this.m_table.setRow(row);
		}
	}
}
