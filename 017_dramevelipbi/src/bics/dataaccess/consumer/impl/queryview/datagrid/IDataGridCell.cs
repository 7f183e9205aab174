/*
 * Contract for one cell of a data grid, linking it to its grid, header, line, result set cell and
 * query view cell. Cells are classed as characteristic member, attribute member or data cells, and
 * the interface exposes the member or attribute each one shows. Input methods carry the entered
 * value, value help and updates to the data cell and to sibling cells. State, skipping,
 * invalidation and messages record how far the input has been handled. The nested CellState type
 * is a Java-style enum built on java.lang.Enum.
 */
using ikvm.runtime;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid
{
	public interface IDataGridCell
	{
		IDataGrid getGrid();

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell getResultSetCell();

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getQueryViewCell();

		bool supportsValueHelp();

		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor getValueHelpMemberAccessor();

		IDataGridHeader getHeader();

		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getSelectionContext();

		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getEffectiveSelectionContext();

		bool isCharacteristicMemberCell();

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember();

		bool setCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember);

		dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getHeaderCharacteristicPresentation();

		bool isAttributeMemberCell();

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember getCharacteristicAttribute();

		bool setCharacteristicAttribute(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember attributeMember);

		bool isDataCell();

		IDataGridLine getLine();

		bool setLine(IDataGridLine line);

		int getLineIndex();

		int getHeaderIndex();

		string getInputValue();

		void setInputValue(string inputValue);

		bool updateDataCell(string value);

		string getDisplayValue();

		java.util.ArrayList updateSiblings(bool force);

		void setDelayUpdateSiblings(bool delay);

		bool isDelayUpdateSiblings();

		bool hasNoneEmptyMemberSiblings(IDataGridHeader header);

		bool isInputEnabled();

		void setInputEnabled(bool inputEnabled);

		IDataGridCell.CellState getState();

		IDataGridCell.CellState getState(bool refresh);

		bool isSkipped();

		void setSkipped(bool skipped);

		void invalidate();

		bool hasMessages();

		java.util.ArrayList getMessages();

		/// <summary>
		/// Six constants, with ordinals 0 to 5 in declaration order: Error, Initial, Invalid,
		/// NotResolved, Resolved, Valid.
		/// </summary>
		public sealed class CellState : java.lang.Enum
		{
			internal static CellState error;

			internal static CellState initial;

			internal static CellState invalid;

			internal static CellState notResolved;

			internal static CellState resolved;

			internal static CellState valid;

			private static CellState[] allValues;

			public static CellState Error
			{
				get
				{
					return error;
				}
			}

			public static CellState Initial
			{
				get
				{
					return initial;
				}
			}

			public static CellState Invalid
			{
				get
				{
					return invalid;
				}
			}

			public static CellState NotResolved
			{
				get
				{
					return notResolved;
				}
			}

			public static CellState Resolved
			{
				get
				{
					return resolved;
				}
			}

			public static CellState Valid
			{
				get
				{
					return valid;
				}
			}

			/// <summary>
			/// The constants are created in ordinal order; allValues is filled last, through the
			/// properties, so it holds all six non-null values.
			/// </summary>
			static CellState()
			{
				error = new CellState("Error", 0);
				initial = new CellState("Initial", 1);
				invalid = new CellState("Invalid", 2);
				notResolved = new CellState("NotResolved", 3);
				resolved = new CellState("Resolved", 4);
				valid = new CellState("Valid", 5);
				allValues = new CellState[6] { Error, Initial, Invalid, NotResolved, Resolved, Valid };
			}

			private CellState(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			/// <summary>
			/// Returns a fresh copy each call, so callers cannot change the shared allValues array.
			/// </summary>
			public static CellState[] values()
			{
				CellState[] source = allValues;
				CellState[] copy = new CellState[source.Length];
				Array.Copy(source, 0, copy, 0, source.Length);
				return copy;
			}

			public static CellState valueOf(string name)
			{
				// Looks up a constant by exact name through java.lang.Enum.valueOf on CellState's
				// Java class, e.g. "NotResolved" gives NotResolved; an unknown name throws
				// IllegalArgumentException.
				return (CellState)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(CellState).TypeHandle), name);
			}
		}
	}
}
