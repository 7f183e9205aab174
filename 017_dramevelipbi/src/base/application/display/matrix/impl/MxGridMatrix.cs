/*
 * Wraps an origin matrix and passes structural queries (row and column counts, fixed counts,
 * lines, cells, preferred widths, range, error message) through to it, adding a lifecycle state, a
 * one-entry cache for the last row and column fetched, and lazily computed sizes. initMatrix must
 * be called first: it resets every cache and cascades into the origin. The count, line and cell
 * getters call setRunning, which throws while the state is still UNINITIALIZED. Width, height and
 * the variable-line offset tables are built from the per-line extents on first request and kept
 * until the next initMatrix.
 */
using java.io;
using java.lang;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix.helper;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.display.matrix.impl
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.display.matrix.IMxGridMatrix" })]
	public abstract class MxGridMatrix : Object, IMxGridMatrix, IMxGridDimension
	{
		// Goes from UNINITIALIZED to INITIALIZED in initMatrix, and from INITIALIZED to RUNNING on
		// the first forwarded read; each later initMatrix sets INITIALIZED again.
		private IMxGridMatrix.MatrixState m_state;

		private string m_description;

		private GenericClientType m_client;

		// Index and line of the most recent getRow call; a repeat call with the same index returns
		// the cached line without asking the origin. initMatrix sets the index to -1, so the next
		// lookup after it always reaches the origin.
		private IMxGridLine m_rowLineCache;

		private int m_rowLine;

		// Same one-entry cache as the row pair, used by getColumn.
		private IMxGridLine m_colLineCache;

		private int m_colLine;

		// Width, height and their fixed-part sums hold -2 until computed and -1 when some line
		// reports an extent of -1; otherwise they hold a sum of extents.
		private int m_width;

		private int m_fixedWidth;

		private int m_height;

		private int m_fixedHeight;

		// Start offset of each non-fixed column, measured from the end of the fixed part, plus one
		// trailing entry holding their total. Null when not yet computed or when the width came
		// out as -1.
		private int[] m_variableColOffsets;

		private int[] m_variableRowOffsets;

		private string m_range;

		protected internal IMxGridMatrix m_origin;

		// Set once setErrorMessage runs, so a locally applied message, even null, takes precedence
		// over the origin's.
		private bool m_hasErrorMessageApplied;

		private IMxMatrixErrorMsg m_errorMessage;

		// The not-yet-computed marker that initMatrix writes into the width and height fields; the
		// size getters compare against the same value, -2.
		protected internal const int INTERNAL_INITIAL = -2;

		// Leaves the origin unset; setMatrix or setup must supply one before the count and cell
		// getters are used, since they throw IllegalAccessError without it.
		[LineNumberTable(new byte[]
		{
			72,
			232,
			159,
			162,
			235,
			160,
			95,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MxGridMatrix(string description, GenericClientType client)
		{
			m_state = IMxGridMatrix.MatrixState.UNINITIALIZED;
			m_description = description;
			m_client = client;
		}

		public virtual void setMatrix(IMxGridMatrix origin)
		{
			m_origin = origin;
		}

		// Because the count, line and cell getters call this, a read before initMatrix fails with
		// IllegalStateException, and the first read after initMatrix marks the matrix RUNNING.
		[LineNumberTable(new byte[]
		{
			160,
			80,
			112,
			176,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setRunning()
		{
			if (m_state == IMxGridMatrix.MatrixState.UNINITIALIZED)
			{
				throw Throwable.__unmap(new IllegalStateException("Assertion: Switching into Running Mode without initialization"));
			}
			m_state = IMxGridMatrix.MatrixState.RUNNING;
		}

		// Sums column extents in one pass: the fixed columns give m_fixedWidth, and the rest are
		// added on top to give m_width while their running offsets fill m_variableColOffsets.
		// Example: fixed extents [10] and variable extents [20, 30] give m_fixedWidth 10, offsets
		// [0, 20, 50] and m_width 60. Both fields are set here, so asking for either width fills
		// the other too.
		[LineNumberTable(new byte[]
		{
			161,
			26,
			135,
			199,
			103,
			136,
			108,
			103,
			133,
			243,
			57,
			232,
			75,
			108,
			103,
			101,
			103,
			165,
			143,
			99,
			140,
			104,
			136,
			108,
			103,
			133,
			147,
			107,
			235,
			54,
			238,
			78,
			108,
			103,
			101,
			171
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void calculateWidth()
		{
			int fixedCols = getFixedColumnsCount();
			m_fixedWidth = 0;
			int i = 0;
			for (; i < fixedCols; i++)
			{
				IMxGridLine column = getColumn(i);
				// An extent of -1 makes the fixed width -1 at once, and the variable columns are
				// then not visited at all.
				if (column.getExtend() == -1)
				{
					m_fixedWidth = -1;
					break;
				}
				m_fixedWidth += column.getExtend();
			}
			// With the fixed part at -1 the total is -1 as well and no offset table is built;
			// since -1 is not -2, later calls don't recompute.
			if (m_fixedWidth == -1)
			{
				m_width = -1;
			}
			else
			{
				int allCols = getColumnCount();
				int variableColCount = allCols - fixedCols;
				// One slot per variable column plus a final slot for their combined extent; i
				// carries on from where the fixed loop stopped.
				m_variableColOffsets = new int[variableColCount + 1];
				int offset = 0;
				m_width = m_fixedWidth;
				int ix = 0;
				while (i < allCols)
				{
					IMxGridLine column = getColumn(i);
					if (column.getExtend() == -1)
					{
						m_width = -1;
						break;
					}
					m_width += column.getExtend();
					m_variableColOffsets[ix] = offset;
					offset += column.getExtend();
					i++;
					ix++;
				}
				// A -1 among the variable columns drops the partly filled table, so callers get
				// null rather than incomplete offsets.
				if (m_width == -1)
				{
					m_variableColOffsets = null;
				}
				else
				{
					// The last slot holds the sum of all variable extents, i.e. m_width minus
					// m_fixedWidth.
					m_variableColOffsets[variableColCount] = offset;
				}
			}
		}

		// Mirror of calculateWidth for rows: fills m_fixedHeight, m_height and
		// m_variableRowOffsets, and a -1 from any row spreads the same way. Example: fixed rows
		// [5, 5] and variable rows [8] give m_fixedHeight 10, offsets [0, 8] and m_height 18.
		[LineNumberTable(new byte[]
		{
			161,
			78,
			135,
			199,
			103,
			136,
			108,
			103,
			133,
			243,
			57,
			232,
			75,
			108,
			103,
			101,
			103,
			165,
			143,
			99,
			140,
			104,
			136,
			108,
			103,
			133,
			147,
			107,
			235,
			54,
			238,
			78,
			108,
			103,
			101,
			171
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void calculateHeight()
		{
			int fixedRows = getFixedRowsCount();
			m_fixedHeight = 0;
			int i = 0;
			for (; i < fixedRows; i++)
			{
				IMxGridLine row = getRow(i);
				if (row.getExtend() == -1)
				{
					m_fixedHeight = -1;
					break;
				}
				m_fixedHeight += row.getExtend();
			}
			if (m_fixedHeight == -1)
			{
				m_height = -1;
			}
			else
			{
				int rowCount = getRowCount();
				int variableRowCount = rowCount - fixedRows;
				m_variableRowOffsets = new int[variableRowCount + 1];
				int offset = 0;
				m_height = m_fixedHeight;
				int ix = 0;
				while (i < rowCount)
				{
					IMxGridLine row = getRow(i);
					if (row.getExtend() == -1)
					{
						m_height = -1;
						break;
					}
					m_height += row.getExtend();
					m_variableRowOffsets[ix] = offset;
					offset += row.getExtend();
					i++;
					ix++;
				}
				if (m_height == -1)
				{
					m_variableRowOffsets = null;
				}
				else
				{
					m_variableRowOffsets[variableRowCount] = offset;
				}
			}
		}

		// The origin is checked before the state, so a missing origin raises IllegalAccessError,
		// while an origin before initMatrix raises IllegalStateException.
		[LineNumberTable(new byte[]
		{
			160,
			168,
			107,
			176,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getFixedColumnsCount()
		{
			if (m_origin == null)
			{
				throw Throwable.__unmap(new IllegalAccessError("Assertion: No origin matrix defined"));
			}
			setRunning();
			return m_origin.getFixedColumnsCount();
		}

		// Asks the origin only when x differs from the last requested index; repeated calls for
		// the same x return the same line object until initMatrix clears the cache.
		[LineNumberTable(new byte[]
		{
			160,
			157,
			108,
			103,
			178,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMxGridLine getColumn(int x)
		{
			if (m_colLine != x)
			{
				m_colLine = x;
				m_colLineCache = m_origin.getColumn(x);
			}
			setRunning();
			return m_colLineCache;
		}

		[LineNumberTable(new byte[]
		{
			160,
			147,
			107,
			176,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getColumnCount()
		{
			if (m_origin == null)
			{
				throw Throwable.__unmap(new IllegalAccessError("Assertion: No origin matrix defined"));
			}
			setRunning();
			return m_origin.getColumnCount();
		}

		[LineNumberTable(new byte[]
		{
			160,
			180,
			107,
			176,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getFixedRowsCount()
		{
			if (m_origin == null)
			{
				throw Throwable.__unmap(new IllegalAccessError("Assertion: No origin matrix defined"));
			}
			setRunning();
			return m_origin.getFixedRowsCount();
		}

		// Same one-entry cache as getColumn, for rows.
		[LineNumberTable(new byte[]
		{
			160,
			190,
			108,
			103,
			178,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMxGridLine getRow(int y)
		{
			if (m_rowLine != y)
			{
				m_rowLine = y;
				m_rowLineCache = m_origin.getRow(y);
			}
			setRunning();
			return m_rowLineCache;
		}

		[LineNumberTable(new byte[]
		{
			160,
			201,
			107,
			176,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRowCount()
		{
			if (m_origin == null)
			{
				throw Throwable.__unmap(new IllegalAccessError("Assertion: No origin matrix defined"));
			}
			setRunning();
			return m_origin.getRowCount();
		}

		// Leaves description, client and origin unset, to be filled later through setup.
		[LineNumberTable(new byte[]
		{
			63,
			232,
			159,
			171,
			235,
			160,
			86
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MxGridMatrix()
		{
			m_state = IMxGridMatrix.MatrixState.UNINITIALIZED;
        }

		// Takes the client from the origin, so origin must be non-null here.
		[LineNumberTable(new byte[]
		{
			85,
			111,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MxGridMatrix(string description, IMxGridMatrix origin)
            : this(description, origin.getMatrixClient())
		{
			this.setMatrix(origin);
		}

		// Lets an instance built with the no-argument constructor be configured afterwards; it
		// does not touch the state or caches, so initMatrix is still needed.
		[LineNumberTable(new byte[]
		{
			96,
			103,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setup(string description, GenericClientType client, IMxGridMatrix origin)
		{
			m_description = description;
			m_client = client;
			this.setMatrix(origin);
		}

		public IMxGridMatrix.MatrixState getMatrixState()
		{
			return m_state;
		}

		public virtual GenericClientType getMatrixClient()
		{
			return m_client;
		}

		// Returns the state as it was before the reset, so a caller can tell a first
		// initialisation (UNINITIALIZED) from a repeat one. Clears both line caches, marks every
		// size as -2 for lazy recomputation, drops the range and then initialises the origin, so
		// one call resets the whole chain.
		[LineNumberTable(new byte[]
		{
			113,
			135,
			139,
			103,
			103,
			103,
			135,
			104,
			136,
			104,
			136,
			103,
			135,
			135,
			107,
			172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMxGridMatrix.MatrixState initMatrix()
		{
            IMxGridMatrix.MatrixState result = m_state;
			m_state = IMxGridMatrix.MatrixState.INITIALIZED;
			m_rowLineCache = null;
			m_rowLine = -1;
			m_colLineCache = null;
			m_colLine = -1;
			m_width = -2;
			m_fixedWidth = -2;
			m_height = -2;
			m_fixedHeight = -2;
			m_variableColOffsets = null;
			m_variableRowOffsets = null;
			m_range = null;
			if (m_origin != null)
			{
				m_origin.initMatrix();
			}
            return result;
		}

		public virtual IMxGridMatrix getMatrix()
		{
			return m_origin;
		}

		// Example: after setErrorMessage(null) this returns null even if the origin has a message;
		// before any setErrorMessage it returns the origin's message, or null when there is no
		// origin.
		[LineNumberTable(new byte[]
		{
			160,
			109,
			107,
			103,
			107,
			142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMxMatrixErrorMsg getErrorMessage()
		{
			if (m_hasErrorMessageApplied)
			{
				return m_errorMessage;
			}
		    return m_origin != null ? m_origin.getErrorMessage() : null;
		}

		public virtual void setErrorMessage(IMxMatrixErrorMsg errorMessage)
		{
			m_errorMessage = errorMessage;
			m_hasErrorMessageApplied = true;
		}

		[LineNumberTable(new byte[]
		{
			160,
			128,
			107,
			176,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMxGridCell getCell(int x, int y)
		{
			if (m_origin == null)
			{
				throw Throwable.__unmap(new IllegalAccessError("Assertion: No origin matrix defined"));
			}
			setRunning();
			return m_origin.getCell(x, y);
		}

		// Forwards straight to the origin, without the origin check or setRunning that the other
		// cell access uses.
		[LineNumberTable((ushort)254)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getPivotCell(int x, int y)
		{
			return m_origin.getPivotCell(x, y);
		}

		// Runs calculateWidth only while the value is still -2; a -1 is a finished result and is
		// returned as it is.
		[LineNumberTable(new byte[]
		{
			160,
			213,
			109,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getFixedColumnsWidth()
		{
			if (m_fixedWidth == -2)
			{
				this.calculateWidth();
			}
			return m_fixedWidth;
		}

		[LineNumberTable(new byte[]
		{
			160,
			222,
			109,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getFixedRowsHeight()
		{
			if (m_fixedHeight == -2)
			{
				this.calculateHeight();
			}
			return m_fixedHeight;
		}

		[LineNumberTable(new byte[]
		{
			160,
			231,
			109,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getHeight()
		{
			if (m_height == -2)
			{
				this.calculateHeight();
			}
			return m_height;
		}

		[LineNumberTable(new byte[]
		{
			160,
			240,
			109,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getWidth()
		{
			if (m_width == -2)
			{
				this.calculateWidth();
			}
			return m_width;
		}

		// Returns a clone, so callers can change the array without altering the cached offsets;
		// null when the width is -1.
		[LineNumberTable(new byte[]
		{
			160,
			249,
			109,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int[] getVariableColumnsOffsets()
		{
			if (m_width == -2)
			{
				this.calculateWidth();
			}
			return m_variableColOffsets != null ? (int[])Object.instancehelper_clone(m_variableColOffsets) : null;
		}

		[LineNumberTable(new byte[]
		{
			161,
			2,
			109,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int[] getVariableRowsOffsets()
		{
			if (m_height == -2)
			{
				this.calculateHeight();
			}
			return m_variableRowOffsets != null ? (int[])Object.instancehelper_clone(m_variableRowOffsets) : null;
		}

		// Preferred widths are kept only in the origin: without one, this getter returns null and
		// the setter below does nothing.
		[LineNumberTable(new byte[]
		{
			161,
			11,
			107,
			142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int[] getPreferredColumnWidths()
		{
			return m_origin != null ? m_origin.getPreferredColumnWidths() : null;
		}

		[LineNumberTable(new byte[]
		{
			161,
			20,
			107,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPreferredColumnWidths(int[] columnWidths)
		{
			if (m_origin != null)
			{
				m_origin.setPreferredColumnWidths(columnWidths);
			}
		}

		// Renders the grid through SampleMatrixGrid only after initialisation, and shows the text
		// of an IOException from rendering in place of the grid. The result is the description, "
		// :", the state, a newline, then the grid text.
		[LineNumberTable(new byte[]
		{
			161,
			131,
			134,
			112,
			167,
			127,
			16,
			134,
			199,
			159,
			18
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			string info = "";
			if (m_state != IMxGridMatrix.MatrixState.UNINITIALIZED)
			{
				SampleMatrixGrid grid = new SampleMatrixGrid(this);
				try
				{
					info = grid.getGrid();
				}
				catch (IOException ex)
				{
					info = ((Throwable)ex).ToString();
				}
			}
            return new StringBuilder(String.valueOf(m_description)).append(" :").append(((Constant)m_state).ToString()).ToString() + "\n" + info;
		}

		public virtual void setCell(int x, int y, string inputString)
		{
		}

		// Stores the range locally and also passes it on to the origin; getRange reads only the
		// local copy, which initMatrix clears.
		[LineNumberTable(new byte[]
		{
			161,
			158,
			103,
			107,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRange(string range)
		{
			m_range = range;
			if (m_origin != null)
			{
				m_origin.setRange(range);
			}
		}

		public virtual string getRange()
		{
			return m_range;
		}

		public virtual bool hasFixedColumnExtend()
		{
			return false;
		}

		public virtual bool hasFixedRowExtend()
		{
			return false;
		}

		public virtual IMxGridMatrix getOrigin()
		{
			return m_origin;
		}
	}
}
