/*
 * Base for calculations on one data cell of a result set. calculate(dataCell) stores the cell and
 * hands off to the subclass's parameterless calculate. isApplicable walks every structure of the
 * query view and checks that the cell's member for it is selected. It records which structures are
 * fixed by a single-member selection and, for the rest, their axis and position.
 * isCompatible(tuple) uses those records to accept only tuples whose open-structure members match
 * the cell, so isApplicable must run for the current cell before a non-null tuple is checked.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation
{
	public abstract class ResultSetCalculator : java.lang.Object
	{
		protected internal IResultSetBaseInt resultSet
		{
			[HideFromJava]get
			{
				return __resultSet;
			}
			internal set
			{
				__resultSet = value;
			}
		}
		/// <summary>
		/// Indexed by structure number, like the two arrays below. All three stay null, and both
		/// open counters stay at -1, until isApplicable fills them.
		/// </summary>
		protected internal bool[] fixedStructures;

		protected internal Axis[] structuresAxis;

		protected internal int[] structuresAxisPosition;

		protected internal int openStructuresRows;

		protected internal int openStructuresColumns;

		internal IResultSetBaseInt __resultSet;

		protected internal IQvDataCellInternal dataCell;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{159, 189, 232, 45, 167, 167, 167, 167, 231, 72, 103})]
		protected internal ResultSetCalculator(IResultSetBaseInt resultSet)
		{
			fixedStructures = null;
			structuresAxis = null;
			structuresAxisPosition = null;
			openStructuresRows = -1;
			openStructuresColumns = -1;
			__resultSet = resultSet;
		}

		protected internal abstract bool calculate();

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{121, 102, 130, 103})]
		public virtual bool calculate(IQvDataCellInternal dataCell)
		{
			// A null cell returns false and leaves the previously stored cell untouched.
			if (dataCell == null)
			{
				return false;
			}
			this.dataCell = dataCell;
			return calculate();
		}

		[LineNumberTable(new byte[]{9, 102, 194, 113, 107, 107, 130, 107, 162, 111, 123, 111, 119, 226, 60, 232, 72}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isCompatible(IRsAxisTuple tuple)
		{
			if (tuple == null)
			{
				return true;
			}
			Axis axis = tuple.getAxis().getAxis().getAxisName();
			// Any axis other than ROWS is counted against the column total. With zero open
			// structures on that axis, every tuple on it is accepted without looking at its
			// elements.
			if (axis == Axis.ROWS)
			{
				if (openStructuresRows == 0)
				{
					return true;
				}
			}
			else if (openStructuresColumns == 0)
			{
				return true;
			}
			int i = 0;
			int count = fixedStructures.Length;
			for (; i < count; i++)
			{
				// Members are compared by reference. Fixed structures and structures on the other
				// axis are skipped. The first open structure whose member at its recorded position
				// differs from the cell's member rejects the tuple.
				if (!fixedStructures[i] && structuresAxis[i] == axis && tuple.getElement(structuresAxisPosition[i]).getCharacteristicMember() != dataCell.getStructureMember(i))
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{42, 102, 194, 112, 194, 108, 119, 162})]
		public virtual bool isCompatible(IRsAxisTupleElement element)
		{
			if (element == null)
			{
				return true;
			}
			// Non-structure characteristics are always compatible; only a structure element must
			// carry the very member the cell holds for that structure.
			if (!element.getCharacteristic().isStructure())
			{
				return true;
			}
			IQvStructure structure = (IQvStructure)element.getCharacteristic();
			if (dataCell.getStructureMember(structure) == element.getCharacteristicMember())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{160, 86, 107, 142})]
		protected internal virtual IResultSetBaseInt.ListCalculationCompatibilityMode getListCalculationCompatibility()
		{
			if (resultSet != null)
			{
				return resultSet.getListCalculationCompatibility();
			}
			return IResultSetBaseInt.ListCalculationCompatibilityMode.initial;
		}

		protected internal virtual bool isResultCalculationSummation()
		{
			return false;
		}

		public virtual IQvDataCellInternal getDataCell()
		{
			return dataCell;
		}

		[LineNumberTable(116), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual IQueryViewInternal getQueryView()
		{
			return resultSet.getQueryView();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{87, 108, 108, 108, 108, 103, 103, 98, 105, 110, 125, 98, 118, 105, 101, 105, 116, 111, 114, 110, 101, 238, 51, 235, 81})]
		protected internal virtual bool isApplicable()
		{
			int numOfStructures = getQueryView().countStructures();
			fixedStructures = new bool[numOfStructures];
			structuresAxis = new Axis[numOfStructures];
			structuresAxisPosition = new int[numOfStructures];
			openStructuresRows = 0;
			openStructuresColumns = 0;
			bool result = true;
			int i = 0;
			int count = numOfStructures;
			while (i < count)
			{
				IQvStructureInternal structure = getQueryView().getStructure(i);
				// A member missing from the selection makes the result false, but the loop keeps
				// going so the arrays and counters still describe every structure. Example: take
				// three structures where 0 is single-member, 1 is open on ROWS at index 2, and 2
				// is open on COLUMNS at index 0. They give fixedStructures {true,false,false},
				// openStructuresRows 1 and openStructuresColumns 1.
				if (!structure.getSelectionState().containsMember(dataCell.getStructureMember(i)))
				{
					result = false;
					i++;
					continue;
				}
				if (structure.getSelectionState().isSingleMemberSelection())
				{
					fixedStructures[i] = true;
					i++;
					continue;
				}
				IQvStructure qvStructure = (IQvStructure)structure;
				structuresAxis[i] = qvStructure.getAxis().getAxisName();
				structuresAxisPosition[i] = qvStructure.getIndex();
				if (structuresAxis[i] == Axis.ROWS)
				{
					openStructuresRows++;
				}
				else
				{
					openStructuresColumns++;
				}
				i++;
			}
			return result;
		}
	}
}
