/*
 * Declares the internal store of a result set's data cells, built on the matrix-data view. It
 * grows and shrinks by row and column ranges, refreshes from a provider result set and places a
 * provider cell at a pair of tuples. It also tracks changed and newly entered cells for data
 * entry. Cells can be looked up by a tuple pair, by an index pair or through the matrix iterators,
 * and ranges of cells come back as lists. Sets of changed, new and invalid cells are exposed next
 * to the methods that reset or remove them.
 */
using System;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.base.application.base.impl.IDestructible", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixData"
	})]
	public interface IRsDataCellsInternal: dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixData
	{
		// Row and column removal each take two ints; the signature does not say whether the second
		// one is an end index or a count.
		void removeRowsRange(int i1, int i2);
		void removeColumnsRange(int i1, int i2);
		// Marked new to re-declare the member for this type; the Signature attribute records the
		// list's element type as IRsDataCellInternal.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		new java.util.List getDataCells();
		void refreshData(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet iprs);
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getQvDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat1, 
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat2);
		// The same pair of RsAxisTupleBase objects is the key that getDataCell below takes.
		void setProviderDataCell(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase ratb1, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase ratb2, 
			dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell iprdc);
		IRsDataCellInternal getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase ratb1, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase ratb2);
		// Four-int variant that returns a list. The Signature attribute records
		// IRsDataCellInternal as its element type, matching getDataCellsIterator(int, int, int,
		// int) in IRsMatrixData.
		[Signature("(IIII)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		java.util.List getDataCells(int i1, int i2, int i3, int i4);
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails getDataCellDetails();
		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		java.util.Set getChangedDataCells();
		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		java.util.Set getDataEntryNewDataCells();
		void removeDataEntryNewDataCells();
		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		java.util.Set getChangedAndNotInitialDataCells();
		// Marked obsolete. getInvalidChangedDataCellsExt below returns a set whose recorded
		// element type is the public IRsDataCell.
		[Obsolete]
		java.util.Set getInvalidChangedDataCells();
		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
		java.util.Set getInvalidChangedDataCellsExt();
		void resetChangedDataCells();
		bool hasInvalidChangedDataCells();
		// addRows and addColumns mirror the range removals above and also take two ints each.
		void addRows(int i1, int i2);
		void addColumns(int i1, int i2);
		void completeNullCells(bool b);
		void applySortingShifts(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a, int[] iarr);
		bool cellHasDocuments(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc);
		// Keyed by Object with IRsCurrencyUnit values, as the Signature attribute records.
		[Signature("()Ljava/util/Map<Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsCurrencyUnit;>;")]
		java.util.Map getCurrencyUnitContainer();
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet();
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell getDataCell(int i1, int i2);
		// Unlike IRsAxisDeltaUpdate.isValidDelta, this overload takes the list of
		// IRsDataCellInternal to check.
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;)Z")]
		bool isValidDelta(java.util.List l);
		// Takes the axis concerned and an int for the capacity to add to it.
		void ensureAdditionalCapacity(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a, int i);
	}
}
