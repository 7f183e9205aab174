using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset {
    // <summary>* Specifies a piece of the result set that is currently referenced. </summary>
    // *
    // <remarks>* The clipping window specifies a potentially operating area that is currently referenced. The data that <br/>
    // * is described by the clipping window may not be fully available. The request for unavailable data is triggered <br/>
    // * by the call to <see cref = "IRsResultSet.getTupleView(int)">getTupleView(int)</see>. </remarks>
    // *
    // <remarks>
    // 
    // @version $ id$
    // </remarks>
    // <p>
    // Created: Jun 14, 2006 8:39:50 AM</p>
    // 
    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow"})]
	public class RsClippingWindow : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow
	{
		// A count of -1 means no size has been set yet. The window starts at row 0 and column 0.
		[LineNumberTable(new byte[] {
			159,
			150,
			136,
			135,
			135,
			135,
			231,
			56
		})]
		public RsClippingWindow()
		{
			this.columnCount = -1;
			this.rowCount = -1;
			this.startColumn = 0;
			this.startRow = 0;
		}

		public virtual int getColumnCount()
		{
			return this.columnCount;
		}

		public virtual int getRowCount()
		{
			return this.rowCount;
		}

		public virtual int getStartColumn()
		{
			return this.startColumn;
		}

		public virtual int getStartRow()
		{
			return this.startRow;
		}

		[LineNumberTable(new byte[] {
			159,
			184,
			119,
			171,
			103
		})]
		public virtual void setColumnCount(int columnCount)
		{
			// The manager is told only about real changes. Setting the same value again, or any
			// change while unregistered, causes no resync.
			if (columnCount != this.columnCount && this.callback != null)
			{
				this.callback.setClippingOutOfSync();
			}
			this.columnCount = columnCount;
		}

		[LineNumberTable(new byte[] {
			1,
			119,
			171,
			103
		})]
		public virtual void setRowCount(int rowCount)
		{
			// Same rule as for the column count: only a changed value sent to a registered manager
			// marks the clipping as out of sync.
			if (rowCount != this.rowCount && this.callback != null)
			{
				this.callback.setClippingOutOfSync();
			}
			this.rowCount = rowCount;
		}

		[LineNumberTable(new byte[] {
			10,
			119,
			171,
			103
		})]
		public virtual void setStartColumn(int column)
		{
			// A change of start column moves the window, so a registered manager must fetch again.
			if (column != this.startColumn && this.callback != null)
			{
				this.callback.setClippingOutOfSync();
			}
			this.startColumn = column;
		}

		[LineNumberTable(new byte[] {
			19,
			119,
			171,
			103
		})]
		public virtual void setStartRow(int row)
		{
			// A change of start row moves the window. It is reported under the same rule as the
			// other setters.
			if (row != this.startRow && this.callback != null)
			{
				this.callback.setClippingOutOfSync();
			}
			this.startRow = row;
		}

		// Only one manager is held. Registering again replaces the earlier one with no notice to
		// it.
		internal virtual void register(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.RsResultSetManager manager)
		{
			this.callback = manager;
		}

		// Once unregistered, setters still store their values but report nothing.
		internal virtual void unregister()
		{
			this.callback = null;
		}

		private int columnCount;

		private int rowCount;

		private int startColumn;

		private int startRow;

		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.RsResultSetManager callback;
	}
}
