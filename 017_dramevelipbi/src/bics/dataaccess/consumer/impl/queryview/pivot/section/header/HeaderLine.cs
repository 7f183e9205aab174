/*
 * Holds one pivot header line: the cells added to it and a header state that set fills from a
 * result-set axis tuple. reset must run before set, addCell or any other member, because it
 * creates the list and state the first time and clears and reuses them on later calls. Once all
 * cells are added, processVirtualColSpans walks them in order and marks which cells are covered by
 * an earlier anchor's column span. getCells returns a new array of the cells, and ToString prints
 * each cell in brackets on its own line.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.util.builder.bi;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header
{
	public class HeaderLine : VirtualLine, IHeaderLine
	{
		private List m_cells;

		private HeaderState m_headerState;

		public override void reset ()
		{
			base.reset ();

			if ( m_cells == null )
			{
				m_cells = new ArrayList ();
			}
			else
			{
				m_cells.clear ();
			}

			if ( m_headerState == null )
			{
				m_headerState = new HeaderState ();
			}
			else
			{
				m_headerState.reset ();
			}
		}

		public virtual void set ( IRsAxis rsAxis, int tupleIndex, IRsAxisTuple fixedTuple, bool displayScalingUnitInHeader, bool noScalingFactor )
		{
			m_headerState.set ( rsAxis, tupleIndex, fixedTuple, displayScalingUnitInHeader, noScalingFactor );
		}

		public virtual IHeaderState getHeaderState ()
		{
			return m_headerState;
		}

		public virtual void addCell ( IPivotCell cell )
		{
			// Null cells are dropped, so they take no column position when spans are processed.
			if ( cell != null )
			{
				m_cells.add ( cell );
			}
		}

		/// <summary>
		/// colSpan counts down the columns left in the current anchor's span. For example, an
		/// anchor with span 3 sets colSpan to 3, which drops to 2. The next cell gets origin 2 and
		/// the one after gets 1.
		/// </summary>
		public virtual void processVirtualColSpans ()
		{
			int colSpan = 1;

			for ( int i = 0; i < m_cells.size (); i++ )
			{
				IPivotCell cell = (IPivotCell) m_cells.get ( i );
				if ( cell.isColSpanAnchor () )
				{
					colSpan = cell.getColSpan ();
				}
				else
				{
					cell.setColSpanOrigin ( colSpan, false );
				}
				// The count drops once per cell, anchor or not, so each cell takes up one column.
				colSpan--;
			}
		}

		public virtual IPivotCell[] getCells ()
		{
			// The typed array passed in has exactly the right size, so the list copies into it and
			// that array is returned.
			return (IPivotCell[]) m_cells.toArray ( new IPivotCell[ m_cells.size () ] );
		}
		
		public override string ToString ()
		{
			BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable ( typeof ( HeaderLine ) );
			
			for ( int i = 0; i < m_cells.size (); i++ )
			{
				IPivotCell cell = ( IPivotCell ) m_cells.get ( i );
			
				sb.append ( "[" ).append ( cell.ToString () ).append ( "]" );
				sb.append ( "\r\n" );
			}
			
			// The builder comes from a shared factory, and resolveAndRelease returns the text and
			// frees the builder for reuse.
			return sb.resolveAndRelease ();
		} 
	}
}
