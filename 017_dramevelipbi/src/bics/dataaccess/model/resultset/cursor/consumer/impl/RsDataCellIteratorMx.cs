using System;
using java.lang;
using java.util;
using dramevel.ip.bi;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl;


namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
	/// <summary>
	/// An implementation of the Iterator interface to match the RsDataCellMx implementation.
	/// It is bound to the underlying ResultSetMx and must be constructed
	/// using a ResultSetMx instance.
	/// </summary>
	public sealed class RsDataCellIteratorMx : java.lang.Object, Iterator
	{
		#region Fields
		//~ Instance fields ******************************************************
		
		/// <summary>
		/// The ResultSetMx this iterator is bound to.
		/// </summary>
		private ResultSetMx rsDataCells;
		
		/// <summary>
		/// The index referring to the element that will be returned by calling next()
		/// next time.
		/// </summary>
		private int index = new int();
		
		/// <summary>
		/// The initial size of the underlying ResultSetMx at construction time.
		/// </summary>
		private int initialSize = new int();
		#endregion
		
		#region Methods
		//~ Constructors *********************************************************
		/// <summary>
		/// Constructs an Iterator for accessing the data cells within a
		/// ResultSetMx, starting at the given position.
		/// </summary>
		/// <param name="rsDataCells">
		/// 			the ResultSetMx that should be iterated </param>
		/// <param name="startPosition">
		/// 			the index of the first data cell to return </param>
		public RsDataCellIteratorMx(ResultSetMx rsDataCells, int startPosition) : base()
		{
			#region Marshal original constructor
			{
				// The iterator keeps a reference to the result set; it does not copy the cells.
				this.rsDataCells = rsDataCells;
				// Not checked against the size. A start at or beyond the size makes hasNext false
				// from the start.
				index = startPosition;
				// The bound is fixed at construction, so cells added to the result set later are
				// never visited.
				initialSize = this.rsDataCells.size();
			}
			#endregion Marshal original constructor
		}
		
		/// <summary>
		/// Checks whether there are any more cells and, if so, returns the next one.
		/// </summary>
		/// <returns> the next data cell. </returns>
		public IRsDataCell next()
		{
			// Past the end this returns null instead of throwing NoSuchElementException, so
			// callers that skip hasNext must test for null.
			if (index < initialSize)
			{
				// The index is advanced only when a cell is returned, so repeated calls past the
				// end leave it unchanged.
				return rsDataCells.getDataCell(index++);
			}
			return null;
		}
		
		/// <summary>
		/// Determines whether there are any elements remaining.
		/// </summary>
		/// <returns> true if another data cell can be returned </returns>
		public bool hasNext()
		{
			// Compares against the size captured at construction, not the live size.
			if (index < initialSize)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// This method always throws an UnsupportedOperationException, as the remove
		/// operation is not supported.
		/// </summary>
		/// <exception cref="UnsupportedOperationException">
		/// 			always thrown </exception>
		public void remove()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		/// <summary>
		/// Explicit interface member so that the untyped Iterator.next() shares the typed version,
		/// including the null returned past the end.
		/// </summary>
		object Iterator.next()
		{
			return next();
		}
		// end of methods
		#endregion
	}
}
