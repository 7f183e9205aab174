/*
 * Keeps a two-dimensional grid for a query view: a list of column headers, a list of lines whose
 * cells are addressed by column position, and a list of messages. Header operations (remove,
 * insert, swap, and the identifier-based reconciliation in updateHeaders) change the header list
 * and then apply the same column change to every line, so cell i of a line stays under header i.
 * Rows are loaded wholesale by fillGrid or reconciled in place by updateGrid. getState folds the
 * per-line states into one grid state, and validate first refreshes sibling groups on the lines.
 * The three lists start null and are created lazily by the methods that add to them, so getHeaders
 * and getLines can return null.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl
{
	using System;
	using System.Runtime.CompilerServices;

	public class DataGrid : java.lang.Object, IDataGrid
	{
		/// <summary>
		/// Source of the data-entry setting; while it is null, getState reports Invalid and input
		/// is never enabled.
		/// </summary>
		protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView;
		
		/// <summary>
		/// Column headers as IDataGridHeader, in column order; null until a header method creates
		/// it. updateHeaders may replace it with the caller's own list.
		/// </summary>
		protected internal java.util.ArrayList headers;
		
		/// <summary>
		/// Rows as IDataGridLine, where index i is row i. flushGrid swaps in a new list, and
		/// fillGrid sets it to null when it meets a null row.
		/// </summary>
		protected internal java.util.ArrayList lines;
		
		/// <summary>
		/// IDataGridMessage entries, created on the first add or read.
		/// </summary>
		protected internal java.util.ArrayList messages;
		
		/// <summary>
		/// Passes invalidation on to every line; createHeaders calls this after it replaces the
		/// header list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  invalidate()
		{
			if (lines != null)
			{
				java.util.Iterator it = ((java.util.AbstractList) lines).iterator();
				
				while (it.hasNext())
				{
					IDataGridLine line = (IDataGridLine) it.next();
					
					line.invalidate();
				}
			}
		}
		
		/// <summary>
		/// Removes the header and the cell at the same column from every line, keeping cells
		/// aligned with headers. An index at or past the header count returns false and changes
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeHeader(int columnIndex)
		{
			if (headers != null && headers.size() > columnIndex)
			{
				headers.remove(columnIndex);
				
				if (lines != null)
				{
					java.util.Iterator it = ((java.util.AbstractList) lines).iterator();
					
					while (it.hasNext())
					{
						IDataGridLine line = (IDataGridLine) it.next();
						
						line.removeCell(columnIndex);
					}
				}
				
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Assigns a new empty list rather than clearing, so a list obtained earlier from getLines
		/// keeps its old rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  flushGrid()
		{
			lines = new java.util.ArrayList();
		}
		
		/// <summary>
		/// Reduces the grid to one state: no query view gives Invalid, no headers gives Initial,
		/// and headers with no lines give Valid; otherwise each line's state is read with the
		/// strict flag passed through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGrid.GridState getState(bool strictNotInitial)
		{
			bool notInitialStrict = strictNotInitial;
			
			if (queryView == null)
				return IDataGrid.GridState.Invalid;
			
			if (headers == null || headers.size() == 0)
				return IDataGrid.GridState.Initial;
			
			if (lines == null || lines.size() == 0)
				return IDataGrid.GridState.Valid;
			
			bool gridResolved = true;
			bool gridWasInitial = true;
			
			java.util.Iterator it = ((java.util.AbstractList) lines).iterator();
			
			while (it.hasNext())
			{
				IDataGridLine line = (IDataGridLine) it.next();
				
				if (line != null)
				{
					IDataGridLine.LineState state = line.getState(notInitialStrict);
					
					// An Initial line clears both flags, so the result is Initial whatever the
					// other lines are.
					if (state == IDataGridLine.LineState.Initial)
					{
						gridResolved = false;
						gridWasInitial = false;
						continue;
					}
					
					// A NotResolved line clears only gridWasInitial, giving NotResolved unless
					// some line is Initial.
					if (state == IDataGridLine.LineState.NotResolved)
					{
						gridWasInitial = false;
						continue;
					}
					
					if (state == IDataGridLine.LineState.Resolved || state == IDataGridLine.LineState.Valid)
						continue;
					
					// Any line state other than the four above makes the grid Invalid at once,
					// without reading the remaining lines.
					return IDataGrid.GridState.Invalid;
				}
				// Reached only for a null line, which also makes the grid Invalid.
				return IDataGrid.GridState.Invalid;
			}
			
			// Example: lines [Valid, Resolved] give Valid; [Valid, NotResolved] give NotResolved;
			// [NotResolved, Initial] give Initial.
			if (gridResolved && gridWasInitial)
				return IDataGrid.GridState.Valid;
			else if (gridResolved && !gridWasInitial)
				return IDataGrid.GridState.NotResolved;
			else if (!gridResolved && gridWasInitial)
				return IDataGrid.GridState.Resolved;
			else
				return IDataGrid.GridState.Initial;
		}
		
		/// <summary>
		/// Refreshes sibling groups on all non-null lines, then returns getState with the same
		/// strict flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGrid.GridState validate(bool strictNotInitial)
		{
			bool notInitialStrict = strictNotInitial;
			
			updateSiblingGroups();
			
			return getState(notInitialStrict);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  updateSiblingGroups()
		{
			if (lines != null)
			{
				java.util.Iterator it = ((java.util.AbstractList) lines).iterator();
				
				while (it.hasNext())
				{
					IDataGridLine line = (IDataGridLine) it.next();
					
					if (line != null)
					{
						line.updateSiblingGroups();
					}
				}
			}
		}
		
		/// <summary>
		/// Copies the given headers into a new list, so later changes to the caller's list don't
		/// reach the grid, then invalidates the lines. Cells in existing lines are not added or
		/// removed to match. A null or empty list returns false and keeps the current headers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool createHeaders(java.util.ArrayList headers)
		{
			if (headers != null && headers.size() > 0)
			{
				this.headers = new java.util.ArrayList();
				
				java.util.Iterator it = ((java.util.AbstractList) headers).iterator();
				
				while (it.hasNext())
				{
					IDataGridHeader header = (IDataGridHeader) it.next();
					
					this.headers.add(header);
				}
				
				invalidate();
				
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Finds the column with indexOf, which gives the first equal entry, and removes it
		/// together with its cell column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeHeader(IDataGridHeader header)
		{
			if (headers != null && headers.contains(header))
			{
				int columnIndex = headers.indexOf(header);
				
				return this.removeHeader(columnIndex);
			}
			return false;
		}
		
		/// <summary>
		/// Adds a header at most once: a null header, or one already in the list, returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool insertHeader(IDataGridHeader header, int columnIndex)
		{
			if (header == null)
				return false;
			
			if (headers == null)
			{
				headers = new java.util.ArrayList();
			}
			
			if (headers.contains(header))
				return false;
			
			// Cells are inserted when the index falls inside the current headers or equals the
			// size. Any other index appends the header without touching the lines, and the lines
			// then have fewer cells than there are headers.
			if (columnIndex >= 0 && headers.size() >= columnIndex)
			{
				headers.add(columnIndex, header);
				
				if (lines != null)
				{
					java.util.Iterator it = ((java.util.AbstractList) lines).iterator();
					
					while (it.hasNext())
					{
						IDataGridLine line = (IDataGridLine) it.next();
						
						// Each line gets an empty-string cell at the new column, so header i and
						// cell i keep lining up.
						line.insertCell(new DataGridCell(line, ""), columnIndex);
					}
				}
			}
			else
			{
				headers.add(header);
			}
			
			return true;
		}
		
		/// <summary>
		/// Exchanges two distinct headers that are both in the list and swaps the matching cells on
		/// every line. Example: in [A, B, C], swapping A and C gives [C, B, A], and cells 0 and 2
		/// of each line are exchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool swapHeader(IDataGridHeader header1, IDataGridHeader header2)
		{
			if (headers != null && header1 != null && header2 != null && header1 != header2 && headers.contains(header1) && headers.contains(header2))
			{
				int header1Index = headers.indexOf(header1);
				int header2Index = headers.indexOf(header2);
				
				headers.set(header1Index, header2);
				headers.set(header2Index, header1);
				
				if (lines != null)
				{
					java.util.Iterator it = ((java.util.AbstractList) lines).iterator();
					
					while (it.hasNext())
					{
						IDataGridLine line = (IDataGridLine) it.next();
						
						line.swapCells(header1Index, header2Index);
					}
				}
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Only the query view is set; headers, lines and messages stay null until something is
		/// added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataGrid(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			this.queryView = queryView;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView()
		{
			return queryView;
		}
		
		/// <summary>
		/// An index at or past the size gives null instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGridHeader getHeader(int columnIndex)
		{
			if (headers != null && columnIndex < headers.size())
				return (IDataGridHeader) headers.get(columnIndex);
			else
				return null;
		}
		
		/// <summary>
		/// Returns the first characteristic header whose characteristic is the same object as the
		/// argument, compared by reference rather than equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGridHeader getHeader(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
		{
			
			if (characteristic == null || headers == null || headers.size() == 0)
				return null;
			
			java.util.Iterator it = ((java.util.AbstractList) headers).iterator();
			
			while (it.hasNext())
			{
				IDataGridHeader header = (IDataGridHeader) it.next();
				
				if (header != null && header.isCharacteristicHeader() && header.getCharacteristic() == characteristic)
					return header;
			}
			return null;
		}
		
		/// <summary>
		/// Returns the first data-cell header whose tuple is the same object as the argument,
		/// compared by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGridHeader getHeader(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple)
		{
			if (tuple == null || headers == null || headers.size() == 0)
				return null;
			
			java.util.Iterator it = ((java.util.AbstractList) headers).iterator();
			
			while (it.hasNext())
			{
				IDataGridHeader header = (IDataGridHeader) it.next();
				
				if (header != null && header.isDataCellHeader() && header.getDataCellTuple() == tuple)
					return header;
			}
			return null;
		}
		
		/// <summary>
		/// Returns the live list, or null if no header has been added yet.
		/// </summary>
		public virtual java.util.ArrayList getHeaders()
		{
			return headers;
		}
		
		/// <summary>
		/// Appends without a duplicate check and without adding cells to lines, unlike
		/// insertHeader. The list is created even when the header is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addHeader(IDataGridHeader header)
		{
			if (headers == null)
				headers = new java.util.ArrayList();
			
			if (header != null)
			{
				headers.add(header);
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGridLine getLine(int rowIndex)
		{
			// An index at or past the row count gives null.
			if (lines != null && rowIndex < lines.size())
				return (IDataGridLine) lines.get(rowIndex);
			else
				return null;
		}

		public virtual java.util.ArrayList getLines()
		{
			return lines;
		}
		
		/// <summary>
		/// Appends a line unless it is null or already present. A line that reports another grid is
		/// moved here through setGrid, and if setGrid refuses, false is returned with the list
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addLine(IDataGridLine line)
		{
			if (line == null)
				return false;
			
			if (lines == null)
				lines = new java.util.ArrayList();
			
			if (lines.contains(line))
				return false;
			
			if (line.getGrid() != this)
			{
				if (!line.setGrid(this))
					return false;
			}
			
			lines.add(line);
			
			return true;
		}
		
		/// <summary>
		/// Same rules as addLine, but the line goes in at the given index, which is passed straight
		/// to the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool insertLine(IDataGridLine line, int index)
		{
			if (line == null)
				return false;
			
			if (lines == null)
				lines = new java.util.ArrayList();
			
			if (lines.contains(line))
				return false;
			
			if (line.getGrid() != this)
			{
				if (!line.setGrid(this))
					return false;
			}
			
			lines.add(index, line);
			
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeLine(int index)
		{
			if (lines == null)
				return false;
			
			// An index at or past the row count returns false and removes nothing.
			if (index >= lines.size())
				return false;
			
			lines.remove(index);
			
			return true;
		}
		
		/// <summary>
		/// Replaces all rows with one new DataGridLine per row array. A null row sets lines to null
		/// and returns false, discarding the old rows and any built before it. An empty array
		/// leaves an empty line list and returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool fillGrid(string[][] dataCells)
		{
			if (dataCells != null)
			{
				this.flushGrid();
				
				string[][] arr = dataCells;
				int len = arr.Length;
				int i = 0;
				
				while (i < len)
				{
					string[] cells = arr[i];
					
					if (cells != null)
						lines.add(new DataGridLine(this, cells));
					else
					{
						lines = null;
						return false;
					}
					
					i++;
				}
				
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Same as the array form, with each element a list of cells.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool fillGrid(java.util.List dataCells)
		{
			if (dataCells != null)
			{
				flushGrid();
				
				java.util.Iterator it = dataCells.iterator();
				
				while (it.hasNext())
				{
					java.util.List cells = (java.util.List) it.next();
					
					if (cells != null)
						lines.add(new DataGridLine(this, cells));
					else
					{
						lines = null;
						return false;
					}
				}
				
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Reconciles rows in place: it trims surplus lines from the end, updates existing lines,
		/// replaces null lines and appends new ones. It returns true when any line reports a change
		/// or a line is created; trimming alone returns false, as does a null argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool updateGrid(string[][] dataCells)
		{
			bool result = false;
			
			if (lines == null)
				lines = new java.util.ArrayList();
			
			if (dataCells != null)
			{
				int currSize;
				
				if (dataCells.Length < lines.size())
				{
					// Removes from the end so the lower indexes stay valid. Example: 5 lines and 3
					// rows remove indexes 4 and 3.
					for (int i = lines.size() - 1; i >= dataCells.Length; i--)
					{
						lines.remove(i);
					}
				}
				
				currSize = lines.size();
				
				// Example: 2 lines and 4 rows update rows 0 and 1 and append rows 2 and 3.
				for (int i = 0; i < dataCells.Length; i++)
				{
					if (i < currSize)
					{
						IDataGridLine line = (IDataGridLine) lines.get(i);
						
						if (line != null)
						{
							// The non-short-circuit |= keeps calling updateCells on every line,
							// even after one has reported a change.
							result |= line.updateCells(dataCells[i]);
						}
						else
						{
							lines.set(i, new DataGridLine(this, dataCells[i]));
							result = true;
						}
					}
					else
					{
						lines.add(new DataGridLine(this, dataCells[i]));
						result = true;
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// List counterpart of the array form, with each element cast to a list of cells.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool updateGrid(java.util.List dataCells)
		{
			bool result = false;
			
			if (lines == null)
				lines = new java.util.ArrayList();
			
			if (dataCells != null)
			{
				int currSize;
				
				if (dataCells.size() < lines.size())
				{
					for (int i = lines.size() - 1; i >= dataCells.size(); i--)
					{
						lines.remove(i);
					}
				}
				
				currSize = lines.size();
				
				for (int i = 0; i < dataCells.size(); i++)
				{
					if (i < currSize)
					{
						IDataGridLine line = (IDataGridLine) lines.get(i);
						
						if (line != null)
						{
							result |= line.updateCells((java.util.List) dataCells.get(i));
						}
						else
						{
							lines.set(i, new DataGridLine(this, (java.util.List) dataCells.get(i)));
							result = true;
						}
					}
					else
					{
						lines.add(new DataGridLine(this, (java.util.List) dataCells.get(i)));
						result = true;
					}
				}
			}
			
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isInputEnabled()
		{
			// False when there is no query view; otherwise the query view's data-entry setting.
			return queryView != null && queryView.isDataEntryEnabled();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setInputEnabled(bool enableInput)
		{
			bool value_Renamed = enableInput;
			
			// Returns the query view's result, or false when there is no query view.
			return queryView != null && queryView.setDataEntryEnabled(value_Renamed);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGrid.GridState getState()
		{
			// Non-strict state.
			return getState(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataGrid.GridState validate()
		{
			return validate(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasMessages()
		{
			if (messages == null || messages.size() == 0)
				return false;
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.ArrayList getMessages()
		{
			// Creating the list here means the result is never null; the live list is returned.
			if (messages == null)
				messages = new java.util.ArrayList();
			return messages;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  addMessage(IDataGridMessage message)
		{
			if (messages == null)
				messages = new java.util.ArrayList();
			
			// The message is appended as given, null included.
			messages.add(message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  flushMessagesAll()
		{
			if (messages != null)
				messages.clear();
		}
		
		/// <summary>
		/// Rebuilds the list, keeping only non-null messages from other origins, so null entries
		/// are dropped too and messages is non-null afterwards. Anyone holding the old list from
		/// getMessages does not see the change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  flushMessages(IDataGridMessage.MessageOrigin origin)
		{
			java.util.ArrayList newMessages = new java.util.ArrayList();
			
			if (messages != null)
			{
				java.util.Iterator it = ((java.util.AbstractList) messages).iterator();
				
				while (it.hasNext())
				{
					IDataGridMessage message = (IDataGridMessage) it.next();
					
					if (message != null && message.getOrigin() != origin)
					{
						newMessages.add(message);
					}
				}
			}
			
			messages = newMessages;
		}
		
		
		
		/// <summary>
		/// Renders a text table: a header row, a dashed separator, then one row per line with its
		/// 1-based number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			string str = "";
			
			if (headers != null)
			{
				string str1 = "";
				string str2 = "";
				
				// The 4-character blank prefix lines up with the row-number column below.
				str1 = java.lang.String.valueOf(str1) + "    |";
				str2 = java.lang.String.valueOf(str2) + "----+";
				
				java.util.Iterator it = ((java.util.AbstractList) headers).iterator();
				
				while (it.hasNext())
				{
					IDataGridHeader header = (IDataGridHeader) it.next();
					
					if (header != null)
					{
						string headerContent = header.ToString();
						
						// Each header is cut or padded to exactly 20 characters so the columns
						// line up; a 25-character header keeps its first 20.
						if (java.lang.String.instancehelper_length(headerContent) > 20)
						{
							headerContent = java.lang.String.instancehelper_substring(headerContent, 0, 20);
						}
						else if (java.lang.String.instancehelper_length(headerContent) < 20)
						{
							headerContent = java.lang.String.format("%-20.20s", new object[]{headerContent});
						}
						
						headerContent = java.lang.String.valueOf(headerContent) + "|";
						
						str1 = java.lang.String.valueOf(str1) + headerContent;
					}
					else
					{
						str1 = java.lang.String.valueOf(str1) + java.lang.String.format("%-20.20s", new object[]{""}) + "|";
					}
					
					// Formatting the empty string gives 20 spaces, which become 20 dashes per
					// column.
					str2 = java.lang.String.valueOf(str2) + java.lang.String.instancehelper_replace(java.lang.String.format("%-20.20s", new object[]{""}), " ", "-") + "+";
				}
				
				str = java.lang.String.valueOf(str) + str1 + java.lang.System2.getProperty("line.separator");
				str = java.lang.String.valueOf(str) + str2 + java.lang.System2.getProperty("line.separator");
			}
			
			if (lines != null)
			{
				int count = 1;
				
				java.util.Iterator it = ((java.util.AbstractList) lines).iterator();
				
				while (it.hasNext())
				{
					IDataGridLine line = (IDataGridLine) it.next();
					
					// %-4.4s left-aligns the row number in 4 characters and cuts longer numbers,
					// so 12345 shows as 1234.
					string lineString = java.lang.String.format("%-4.4s", new object[]{java.lang.String.valueOf(count)}) + "|";
					
					if (line != null)
					{
						lineString = java.lang.String.valueOf(lineString) + line.ToString();
					}
					
					count++;
					
					str = java.lang.String.valueOf(str) + lineString + java.lang.System2.getProperty("line.separator");
				}
			}
			
			return str;
		}
		
		/// <summary>
		/// Reconciles the current headers with newHeaders by identifier and moves cells along:
		/// headers missing from the new list are removed, new ones are inserted, then swaps bring
		/// the order into line. With no current headers it becomes createHeaders, and a null
		/// newHeaders returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool updateHeaders(java.util.ArrayList newHeaders)
		{
			if (headers == null || headers.size() == 0)
				return createHeaders(newHeaders);
			
			if (newHeaders != null)
			{
				// remove all headers from the old list which do not appear in the new list
				java.util.ArrayList authorizationsForRemoval = new java.util.ArrayList();
				
				java.util.Iterator it = ((java.util.AbstractList) headers).iterator();
				
				while (it.hasNext())
				{
					IDataGridHeader header = (IDataGridHeader) it.next();
					
					string identifier = header.getIdentifier();
					
					bool existsInNewList = false;
					
					java.util.Iterator it2 = ((java.util.AbstractList) newHeaders).iterator();
					
					while (it2.hasNext())
					{
						IDataGridHeader header2 = (IDataGridHeader) it2.next();
						
						if (java.lang.String.instancehelper_equals(identifier, header2.getIdentifier()))
						{
							existsInNewList = true;
							break;
						}
					}
					
					if (existsInNewList == false)
						authorizationsForRemoval.add(header);
				}
				
				// Removal runs after the scan, so the header list is not changed while it is being
				// iterated.
				it = ((java.util.AbstractList) authorizationsForRemoval).iterator();
				
				while (it.hasNext())
				{
					IDataGridHeader header = (IDataGridHeader) it.next();
					
					removeHeader(header);
				}
				
				// insert any headers from the new list which do not exist in the old
				java.util.ArrayList authorizationsForInsertion = new java.util.ArrayList();
				
				it = ((java.util.AbstractList) newHeaders).iterator();
				
				while (it.hasNext())
				{
					IDataGridHeader header = (IDataGridHeader) it.next();
					
					string identifier = header.getIdentifier();
					
					bool existsInOldList = false;
					
					java.util.Iterator it2 = ((java.util.AbstractList) headers).iterator();
					
					while (it2.hasNext())
					{
						IDataGridHeader header2 = (IDataGridHeader) it2.next();
						
						if (java.lang.String.instancehelper_equals(identifier, header2.getIdentifier()))
						{
							existsInOldList = true;
							break;
						}
					}
					
					if (existsInOldList == false)
						authorizationsForInsertion.add(header);
				}
				
				// Collected first for the same reason; positions come from newHeaders.
				it = ((java.util.AbstractList) authorizationsForInsertion).iterator();
				
				while (it.hasNext())
				{
					// Example: old [A, C] and new [A, B, C]; B goes in at min(1, 2) = 1, with an
					// empty cell at column 1 of every line.
					IDataGridHeader header = (IDataGridHeader) it.next();
					
					// The position comes from newHeaders. When it lies past the current end of the
					// list, the header is inserted at the end, with cells added to the lines.
					insertHeader(header, Math.Min(newHeaders.indexOf(header), headers.size()));
				}
				
				// A count mismatch returns false after the removals and insertions have already
				// been applied.
				if (headers.size() != newHeaders.size())
					return false;
				
				// swap headers around
				if (headers.size() > 0)
				{
					// Position i takes the header whose identifier matches newHeaders[i], searched
					// from i + 1; the last position is not checked. Example: [B, A, C] against [A,
					// B, C]: at i = 0, A is found at k = 1 and swapped, giving [A, B, C].
					for (int i = 0; i < newHeaders.size() - 1; i++)
					{
						// iterate over all headers and get the header from the new list
						IDataGridHeader newHeader = (IDataGridHeader) newHeaders.get(i);
						IDataGridHeader oldHeader = (IDataGridHeader) headers.get(i);
						
						if (!java.lang.String.instancehelper_equals(newHeader.getIdentifier(), oldHeader.getIdentifier()))
						{
							for (int k = i + 1; k < headers.size(); k++)
							{
								oldHeader = (IDataGridHeader) headers.get(k);
								
								if (java.lang.String.instancehelper_equals(newHeader.getIdentifier(), oldHeader.getIdentifier()))
								{
									IDataGridHeader tempOldHeader = (IDataGridHeader) headers.get(i);
									swapHeader(tempOldHeader, oldHeader);
									break;
								}
							}
						}
					}
				}
				
				if (headers.size() > 0)
				{
					java.util.Iterator it2 = ((java.util.AbstractList) headers).iterator();
					
					while (it2.hasNext())
					{
						IDataGridHeader header = (IDataGridHeader) it2.next();
						
						// Every header now in the grid's list calls syncHeaderDataCellTuple after
						// the moves.
						header.syncHeaderDataCellTuple();
					}
				}
				
				// The grid adopts the caller's list itself, so header objects kept from the old
				// list give way to those in newHeaders, and later changes to the caller's list
				// show in the grid.
				headers = newHeaders;
				
				return true;
			}
			
			return false;
		}
	}
}
