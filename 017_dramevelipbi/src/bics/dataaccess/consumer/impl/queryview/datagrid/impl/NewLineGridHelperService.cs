using System;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl
{


	/// <summary>
	/// Helper service provides methods to perform the algorithm to check and set the entered new lines respectively to
	/// create
	/// corresponding data entry tuples and write them into the bics result set for check and set.
	/// </summary>
	public class NewLineGridHelperService : java.lang.Object
	{

		/*
		 * *** Algorithm to set or check new lines - step by step *******************************
		 * 
		 * - [Set service]
		 *  open code section (UC-1040)
		 *    [S1 - Preparation]
		 *      prepare data entry tuples
		 *      - the definition of new lines/tuples is equal to the rows in grid model
		 *      - a grid is structured in columns (header definitions) and rows (line definitions) and cells (intersection of header and line)
		 *        
		 *      - for each data entry tuple during the following loop
		 *        - a) get all characteristic members (CM) from the non result grid headers
		 *        
		 *        - b) check the new line entry in respect of the number of entered CM
		 *        		- otherwise we have an incomplete tuple -> returns false
		 *        		
		 *    [S2 - check new lines against the database]
		 *          - synchronize the data tuples with the data cells
		 *    [S2 continued - write data values into the result set]
		 *      - for each header in the grid model/result set that is input enabled continue with a)
		 *        - a)get all data cells from the selected grid column (header)
		 *
		 *        - c) find the data cell in the result set by 1. tuple of data cell (of header) 2. tuple of row/line
		 *        		
		 *        - d) write the input value from the data cell in the grid into rs data cell in the rs based on iInputEnabled 
		 *    [S3 - Check or set]
		 *      - call BICS checkNewLines/checkNewValues service
		 *
		 *    [S4 - Update local grid model]
		 *      - [optional] if no data cell for this tuple space found: create a new grid data cell
		 *      - set input string and optional the messages from backend that correspond the the cell
		 *end of UC-1040
		 * 
		 *************************************************************************
		 * 
		 * This helper service performs the algorithm to check and set the entered new lines respectively to
		 * create corresponding data entry tuples and write them into the bics result set for check and set
		 */
		internal INewLineGrid grid;
		/*
		 * pointers into the grid model tree
		 * each grid line is related to a data cell tuple of the row axis in bics
		 */
		internal java.util.ArrayList lines;
		/*
		 * each grid header is related to a tuple element of the data entry tuple in bics
		 */
		internal java.util.ArrayList headersToTupleElementMap;
		/*
		 * each grid header is related to a data cell tuple of the column axis in bics
		 */
		internal java.util.ArrayList headersToDataCellMap;



		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="grid"> the grid reference </param>
		public NewLineGridHelperService(INewLineGrid grid)
		{
			this.grid = grid;
		}

		public virtual IMemberGrid getGrid()
		{
			return grid;
		}

		/// <summary>
		/// This method provides a full algorithm run as described in <i>sections</i>.<br>
		/// - Prepare Grid Model Lines, tuples and Headers
		/// - Synchonize grid model tupels with the result set tuples
		/// - Get the input from grid model and write into data entry tuples in the result set
		/// - Check new lines in BICS
		/// - Update local grid model (Set check result, messages, ...)
		/// </summary>
		/// <param name="submit"> passed on to the check of the data entry tuples </param>
		/// <returns> returns true if everythings has been successfully, otherwise false (also, fatal function throws DataGridException) </returns>
		/// <exception cref="DataGridException"> </exception>
		public virtual bool doCheckNewLines(bool submit)
		{
			if (grid == null || grid.getQueryView() == null || ((IRsResultSetManagerSimple) grid.getQueryView()).getResultSet() == null)
			{
				throw new DataGridException("missing BICS references or incorrect helper service");
			}

			/*
			 * <pre>
			 * In section [S1] we have to prepare the new lines (incl. the entries of new tuples respectively data entry space)
			 * for the
			 * . MemberGrids we enter tuples with no typed values be the user
			 * . GridModel we enter tuples with typed data (user or system) and tuples with no data
			 * </pre>
			 */
			if (prepareDataEntryTuples() == false)
			{
				((MemberGrid) grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_TuplesFailed, true);
				// Lines could not be turned into data entry tuples, so no backend call is made and
				// the grid is not updated.
				grid.addMessage(new DataGridMessage(grid, Level.WARNING, "NLG_TuplesFailed", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
				return false;
			}

			/*
			 * In section S2 we have to exchange data between the prepared lines and the result set 
			 */
			bool checkResult = checkDataEntryTuples(submit);

			if (checkResult == false)
			{
				if (grid.isNewLineCheckUsed())
				{
					((MemberGrid) grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_CheckServiceFailed, true);
					grid.addMessage(new DataGridMessage(grid, Level.WARNING, "NLG_CheckServiceFailed", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
				}
				else
				{
					((MemberGrid) grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_SetServiceFailed, true);
					grid.addMessage(new DataGridMessage(grid, Level.WARNING, "NLG_SetServiceFailed", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
				}
			}

			/*
			 * In section S4 we update the local grid model with the check result
			 */
			updateLocalGrid();

			return checkResult;
		}

		/*
		 * section [S1.1]: the algorithm checks each line/row of the grid model for valid and well composed tuples of characteristic members that will be
		 * mapped into data entry tuple space of the result set.<br>
		 */
		/// <summary>
		/// Prepares the grid model lines and the data entry tuples in the result set.<br>
		/// On the one hand to prepare the data tuples for the result set with respect to the user inputs.<br>
		/// On the other hand the prepared grid lines are related to the data entry tuples in the result set.
		/// </summary>
		/// <returns> false if the preparation cannot be done successful </returns>
		/// <exception cref="DataGridException"> </exception>
		private bool prepareDataEntryTuples()
		{
			return prepareDataEntryTuples(false);
		}

		private bool prepareDataEntryTuples(bool force)
		{
			/*
			 * the units of the data entry for this algorithm: - grid model of lines + headers = tupels of additional data space -
			 * result set in bics as the exchange format for BO on the GUI side
			 */

			IResultSet rs = ((IRsResultSetManagerSimple) grid.getQueryView()).getResultSet();
			if (rs == null)
			{
				throw new DataGridException("no reference to BICS result set");
			}

			lines = grid.getLines();

			/*
			 * prepare data entry tuples
			 */
			if (!force)
			{
				if (lines == null || lines.size() == 0)
				{
					/*
					 * the call begins with an empty grid (without any lines)
					 */
					((MemberGrid) grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_NoContent, true);
					return false;
				}
			}

			IRsAxis rsAxisRow = rs.getRowsAxis();

			// Data entry tuples and new data cells from an earlier run are removed first, so that
			// tuple index i always corresponds to grid line i in the steps below.
			if (rsAxisRow.getDataEntryTuplesCount() > 0)
			{
				rsAxisRow.removeAllDataEntryTuples();
				rs.removeDataEntryNewDataCells();
			}

			/*
			 * step 2: create a corresponding data entry tuple in result set for each new row entry in grid model 
			 *           reference: index of row<->tupel is used
			 * for check: only 1 tuple (the space of the dummy row)
			 * for set: for each grid line
			 */
			if (!force)
			{
				// One data entry tuple is created per grid line and stored on the line; later
				// steps rely on line index = data entry tuple index.
				java.util.Iterator iLines = lines.iterator();
				while (iLines.hasNext())
				{
					IDataGridLine line = (IDataGridLine) iLines.next();
					IRsAxisTuple tuple = rsAxisRow.createDataEntryTuple();
					rsAxisRow.addDataEntryTuple(tuple);
					line.setTuple(tuple);
				}
			}
			else
			{
				// In force mode a single tuple is created and no line is bound to it; it only
				// serves as the dummy tuple space for getDummyDataEntryTuple.
				IRsAxisTuple tuple = rsAxisRow.createDataEntryTuple();
				rsAxisRow.addDataEntryTuple(tuple);
			}

			// All data entry tuples share the structure of the first one, so its elements define
			// the header order used for every line.
			IRsAxisTuple dtTuple = rsAxisRow.getDataEntryTuple(0);
			int dtTupleSize = dtTuple.size();

			this.headersToTupleElementMap = new java.util.ArrayList(dtTupleSize);
			for (int tplix = 0; tplix < dtTupleSize; tplix++)
			{
				IQvCharacteristic characteristic = dtTuple.getElement(tplix).getCharacteristic();
				IDataGridHeader header = ((IDataGrid) grid).getHeader(characteristic);
				// A result set characteristic without a grid header is tolerated only when it has
				// no result set presentations; in force mode it is always tolerated.
				if (header == null)
				{
					// When a header is missing, a null entry is added, so an element index of the
					// tuple stays equal to the position in headersToTupleElementMap.
					if (!force && (characteristic == null || characteristic.getResultSetPresentations() == null || ((java.util.List) characteristic.getResultSetPresentations()).size() > 0))
					{
						throw new DataGridException("result set characteristic not part of grid headers");
					}
					headersToTupleElementMap.add(null);
				}
				else
				{
					headersToTupleElementMap.add(header);
				}
			}

			/*
			 * step 3: write input values into the data entry tuples (new lines)
			 *           references: data entry tuple index = grid model index = (tieKey value)
			 *           for each tuple elements ... reference of element index <-> header index
			 */
			for (int tplix = 0; tplix < headersToTupleElementMap.size(); tplix++)
			{
				IDataGridHeader header = (IDataGridHeader) headersToTupleElementMap.get(tplix);
				if (header == null && !force)
				{
					continue;
				}

				if (!force)
				{
					java.util.ArrayList list = header.getCells();

					/*
					 * loop over all rows...
					 */
					for (int ix = 0; ix < lines.size(); ix++)
					{
						// Header cell lists are indexed by line, so list.get(ix) is the cell of
						// this header on line ix; the list must hold at least lines.size()
						// entries.
						IDataGridCell cell = (IDataGridCell) list.get(ix);

						if (cell != null)
						{
							/*
							 * get the characteristic member selected by the user via dropdown in the grid cell and write it into the data entry tuple from the bics result set
							 */
							((IDataGridLine) lines.get(ix)).getTuple().getElement(tplix).setCharacteristicMember(cell.getCharacteristicMember()); //raw value
						}
						else
						{
							/*
							 * write the none into the data entry tuple (should not be happen)
							 */
							((IDataGridLine) lines.get(ix)).getTuple().getElement(tplix).setCharacteristicMember(null);
						}
					}
				}
				else
				{
					IRsAxisTupleElement tupleElement = dtTuple.getElement(tplix);
					if (tupleElement != null)
					{
						tupleElement.setCharacteristicMember(null);
					}
				}
			}

			/*
			 * Although we have done the following thing in reloadGrid - we have to repeat it because the create the new data entry tuples reloads the header collection, because we can't add another header
			 */
			grid.syncHeaderDataCellTuples();
			/*
			 * step 5: Prepares the data entry space in the result set for the input value of header<->tuple cells
			 *           reference: Index of headers (with input enabled) with column<->cell 
			 * 			 write input values into the data cell tuples (new data values for header<->rows combinations
			 */
			IRsAxis rsAxisCol = rs.getColumnsAxis();
			int colCount = rsAxisCol.getTuplesCount();

			this.headersToDataCellMap = new java.util.ArrayList(colCount);
			for (int ix = 0; ix < colCount; ix++)
			{
				IRsAxisTuple tuple = rsAxisCol.getTuple(ix);
				// Every column tuple of the result set must map to a grid header; outside force
				// mode an unknown tuple means the header references are outdated and aborts the
				// run.
				IDataGridHeader header = ((IDataGrid) grid).getHeader(tuple);
				if (header == null)
				{
					if (force)
					{
						continue;
					}
					throw new DataGridException("result set has unknown tuple or header tuple reference outdated.");
				}
				headersToDataCellMap.add(header);
			}

			for (int cix = 0; cix < headersToDataCellMap.size(); cix++)
			{
				IDataGridHeader header = (IDataGridHeader) headersToDataCellMap.get(cix);
				if (!force)
				{
					if (!header.isInputEnabled())
					{
						continue;
					}
					java.util.ArrayList list = header.getCells();
					for (int ix2 = 0; ix2 < lines.size(); ix2++)
					{
						IDataGridCell cell = (IDataGridCell) list.get(ix2);

						IRsDataCell dataCell = rs.getDataCell(header.getDataCellTuple(), ((IDataGridLine) lines.get(ix2)).getTuple());
						// Cells the result set does not accept input for are left untouched, even
						// if the grid cell holds a value.
						if (dataCell == null || !dataCell.isDataEntryEnabled())
						{
							continue;
						}
						if (cell != null)
						{
							/*
							 * write the inputs from the grid-model into the rs-datalacell
							 */
							dataCell.setInputString(cell.getInputValue());
						}
						else
						{
							// A missing grid cell clears the input of the result set cell instead
							// of keeping an earlier value.
							dataCell.setInputString(null);
						}
					}
				}
				else
				{
					IRsDataCell dataCell = rs.getDataCell(header.getDataCellTuple(), dtTuple);
					if (dataCell != null)
					{
						dataCell.isDataEntryEnabled();
					}
				}
			}

			return true;
		}

		/// <summary>
		/// for check: all new data value of the bics result set for new line check </br>
		/// for set: preparation of a data value with inputs from user
		/// </summary>
		/// <returns> true will be returned whenever the rs axis row has at least one new data value entry </returns>
		/// <exception cref="DataGridException"> </exception>
		private bool checkDataEntryTuples(bool force)
		{
			IResultSet rs = ((IRsResultSetManagerSimple) grid.getQueryView()).getResultSet();
			if (rs == null)
			{
				throw new DataGridException("no reference to BICS result set");
			}

			if (grid.isNewLineCheckUsed())
			{
				java.util.ArrayList headers = grid.getHeaders();

				java.util.HashMap chars = new java.util.HashMap();

				java.util.Iterator iHeaders = headers.iterator();
				while (iHeaders.hasNext())
				{
					IDataGridHeader header = (IDataGridHeader) iHeaders.next();
					if (header != null && !header.isDeriveEmpty() && !header.isInitialAsDefault_ByClient())
					{
						IQvCharacteristic characteristic = header.getCharacteristic();
						// Only characteristics that currently forbid undeclared members are
						// recorded, so that the reset after the check touches exactly the ones
						// this method changed.
						if ((characteristic is IQvCharacteristicMemberPlanning) && !((IQvCharacteristicMemberPlanning) characteristic).isUndeclaredMemberAllowed())
						{
							if (!chars.containsKey(characteristic))
							{
								chars.put(characteristic, characteristic);
							}
							((IQvCharacteristicMemberPlanning) characteristic).setUndeclaredMembersAllowed(true);
						}
					}
				}

				java.util.Set changedDataCells;
				if (grid.isIncludeChangedDataCells())
				{
					changedDataCells = rs.getChangedDataCells();
				}
				else
				{
					changedDataCells = rs.getDataEntryNewDataCells();
				}

				/*
				 * check whether the result set contains new values at least one
				 */
				if (hasNewLineValues(changedDataCells) == false)
				{
					((MemberGrid) grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_CheckService_EmptyCell, true);
					grid.addMessage(new DataGridMessage(grid, Level.WARNING, "NLG_CheckService_EmptyCell", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
					return false;
				}
				if (grid.isIncludeChangedDataCells() && hasExistingChangedValues(changedDataCells))
				{
					grid.addMessage(new DataGridMessage(grid, Level.INFO, "NLG_CheckService_HasExisting", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
				}
				try
				{
					// The undeclared-member flags switched on above are switched back off in the
					// finally block, so they are restored even when checkNewLines throws; only
					// characteristics collected in chars are reset, so members that already
					// allowed undeclared values keep that setting.
					bool ret = rs.checkNewLines(force, true, grid.isInitialAsDefault(), grid.isIncludeChangedDataCells());
					return ret;
				}
				finally
				{
					java.util.Iterator iChars = chars.values().iterator();
					while (iChars.hasNext())
					{
						IQvCharacteristic characteristic = (IQvCharacteristic) iChars.next();
						if (characteristic is IQvCharacteristicMemberPlanning)
						{
							((IQvCharacteristicMemberPlanning) characteristic).setUndeclaredMembersAllowed(false);
						}
					}
				}
			}
			else
			{
				java.util.Set changedDataCells;
				if (grid.isIncludeChangedDataCells())
				{
					changedDataCells = rs.getChangedDataCells();
				}
				else
				{
					changedDataCells = rs.getDataEntryNewDataCells();
				}
				if (hasNewLineValues(changedDataCells) == false)
				{
					((MemberGrid) grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_CheckService_EmptyCell, true);
					grid.addMessage(new DataGridMessage(grid, Level.WARNING, "NLG_CheckService_EmptyCell", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
					return false;
				}
				if (grid.isIncludeChangedDataCells() && hasExistingChangedValues(changedDataCells))
				{
					grid.addMessage(new DataGridMessage(grid, Level.INFO, "NLG_CheckService_HasExisting", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
				}

				// Without the new-line check only a submit call reaches the backend; a plain call
				// ends with the "not enabled" status and returns false even when new values exist.
				if (force)
				{
					return rs.checkNewValues(true);
				}
				else
				{
					((MemberGrid) grid).setCurrentProcessingStatus(DataGridProcessingStatus.NLG_CheckServiceNotEnabled, true);
					grid.addMessage(new DataGridMessage(grid, Level.WARNING, "NLG_CheckServiceNotEnabled", this.getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
					return false;
				}
			}

		}

		/// <summary>
		/// helper methods </br>
		/// check whether the all new tuples of result set have at least once changed value
		/// </summary>
		/// <param name="newTuples"> </param>
		/// <returns> </returns>
		private bool hasNewLineValues(java.util.Set newTuples)
		{
			if (newTuples != null)
			{
				java.util.Iterator iCells = newTuples.iterator();
				while (iCells.hasNext())
				{
					IRsDataCell dc = (IRsDataCell) iCells.next();
					// A cell counts as a new-line value only when its row tuple is a data entry
					// tuple; the first match is enough, because the check is about the correctness
					// of the line and not about every value in it.
					if (dc != null && dc.isDataEntryEnabled() && dc.hasNewValue() && dc.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) is RsAxisTupleDataEntry)
					{
						/*
						 * the first new data value (no state) that belongs to a new line -> all tuple of this row/axis could contain another data field for a value, and maybe the values has
						 * not been changed in check mode this is acceptable, because we want to check only the correctness of the line, not the quality of the data values
						 */
						return true;
					}
				}
			}
			return false; //nothing changed - no new lines
		}

		/// <summary>
		/// helper methods </br>
		/// check whether the result set has changed values that do not belong to a new line
		/// </summary>
		/// <param name="newTuples"> </param>
		/// <returns> </returns>
		private bool hasExistingChangedValues(java.util.Set newTuples)
		{
			if (newTuples != null)
			{
				java.util.Iterator iCells = newTuples.iterator();
				while (iCells.hasNext())
				{
					IRsDataCell dc = (IRsDataCell) iCells.next();
					// This is the inverse row-tuple test of hasNewLineValues: a changed,
					// entry-enabled cell on an ordinary row belongs to an existing line, which
					// only adds an informational message.
					if (dc != null && dc.isDataEntryEnabled() && dc.hasNewValue() && !(dc.getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) is RsAxisTupleDataEntry))
					{
						return true;
					}
				}
			}
			return false; //nothing changed - no existing lines
		}

		/*
		 * ************************************************************** Update grid model and header cell after the result set has been checked and set
		 * ***************************************************************
		 */
		/// <summary>
		/// helper method </br>
		/// this methods updates the local grid model regarding to the new data cell state, new new dat cell mesages and data cell values
		/// </summary>
		/// <returns> </returns>
		private bool updateLocalGrid()
		{
			IResultSet rs = ((IRsResultSetManagerSimple) grid.getQueryView()).getResultSet();

			if (rs == null || headersToTupleElementMap == null || headersToDataCellMap == null)
			{
				return false;
			}

			// Without data entry tuples there is nothing to map back, and the grid is flushed to a
			// status like "no lines".
			if (rs.getRowsAxis().getDataEntryTuplesCount() > 0)
			{
				IRsAxis rsAxis = rs.getRowsAxis();

				int dtTupleCount = rsAxis.getDataEntryTuplesCount();
				int lne;
				for (lne = 0; lne < dtTupleCount; lne++)
				{
					if (lne < lines.size())
					{
						/*
						 * write the data entry tuple back to line tuple -> we must map the characteristic members to the elements of the tuple because of their "new-line" state
						 */
						((IDataGridLine) lines.get(lne)).setTuple(rsAxis.getDataEntryTuple(lne));
					}
				}
				// Lines beyond the number of tuples returned by the result set are removed from
				// the end, e.g. 5 lines and 3 tuples leave lines 0 to 2.
				if (lines.size() > dtTupleCount)
				{
					/*
					 * delete these grid lines, that are not contained in the result set, e.g. because not valid tuples
					 */
					for (lne = lines.size() - 1; lne >= dtTupleCount; lne--)
					{
						lines.remove(lne);
					}
				}
				if (lines.size() == 0)
				{
					/*
					 * the call begins with an empty grid (without any lines)
					 */
					return true;
				}

				if (grid.isNewLineCheckUsed())
				{
					/*
					 * header values<->rstuple index
					 */
					for (lne = 0; lne < headersToTupleElementMap.size(); lne++)
					{
						IDataGridHeader header = (IDataGridHeader) headersToTupleElementMap.get(lne);
						if (header == null)
						{
							continue;
						}
						// The header index is the slot of the cell on the line, used when a
						// missing cell has to be created.
						int hdrTplIndex = header.getHeaderIndex(); //correspond to cell index regarding to the initial creation in prepareDataEntryTuples()
						java.util.ArrayList list = header.getCells();
						for (int ix = 0; ix < lines.size(); ix++)
						{
							IDataGridCell cell = (IDataGridCell) list.get(ix);
							IRsAxisTuple row = ((IDataGridLine) lines.get(ix)).getTuple();
							if (row != null && row.hasElements())
							{
								IRsAxisTupleElement tupleElement = row.getElement(lne);
								if (cell != null)
								{
									// Members are compared by reference, so only a different
									// member object is written back into the cell.
									if (!(cell.getCharacteristicMember() == tupleElement.getCharacteristicMember()))
									{
										/*
										 * reuse the model of grid lines Transient objects only
										 */
										cell.setCharacteristicMember(tupleElement.getCharacteristicMember()); //write new value into grid cell
									}
								}
								else
								{
									DataGridCell newCell = new DataGridCell((IDataGridLine) lines.get(ix));
									((IDataGridCell) newCell).setCharacteristicMember(tupleElement.getCharacteristicMember());
									((IDataGridLine) lines.get(ix)).setCell(newCell, hdrTplIndex);
								}
							}
						}
					}
				}

				/* set the new rs values for new data cells */
				for (lne = 0; lne < headersToDataCellMap.size(); lne++)
				{
					IDataGridHeader header = (IDataGridHeader) headersToDataCellMap.get(lne);
					int hdrTplIndex = header.getHeaderIndex(); //correspond to cell index regarding to the initial creation in prepareDataEntryTuples()
					if (!header.isInputEnabled())
					{
						continue;
					}
					java.util.ArrayList list = header.getCells();
					for (int ix = 0; ix < lines.size(); ix++)
					{
						IDataGridCell cell = (IDataGridCell) list.get(ix);
						IRsDataCell rsDc = rs.getDataCell(header.getDataCellTuple(), ((IDataGridLine) lines.get(ix)).getTuple());
						if (rsDc != null)
						{
							if (cell != null)
							{
								// Reference comparison of the strings; an equal but separate
								// string is still written back, which is harmless.
								if ((object) cell.getInputValue() != (object) rsDc.getInputString())
								{
									cell.setInputValue(rsDc.getInputString());
								}
								// Backend messages are mapped only for entry-enabled cells.
								if (rsDc.isDataEntryEnabled())
								{
									/*
									 * write the messages into the grid back (for cells that are editable only)
									 */
									java.util.List messages = rsDc.getInvalidValueMessages();
									if (messages != null && messages.size() > 0)
									{
										java.util.Iterator iMessages = messages.iterator();
										while (iMessages.hasNext())
										{
											IMessage msg = (IMessage) iMessages.next();
											addDataCellContextMessage(msg, ix, hdrTplIndex);
										}
									}
								}
							}
							else
							{
								DataGridCell newCell = new DataGridCell((IDataGridLine) lines.get(ix));
								((IDataGridCell) newCell).setInputValue(rsDc.getInputString());
								((IDataGridLine) lines.get(ix)).setCell(newCell, hdrTplIndex);
							}
						}
						else if (cell == null)
						{
							//create a new grid cell in addition to those got by prepareDataEntryTuples (e.g. for the totals column) - this is transient only
							DataGridCell newCell = new DataGridCell((IDataGridLine) lines.get(ix));
							((IDataGridLine) lines.get(ix)).setCell(newCell, hdrTplIndex);
						}
					}
				}

			}
			else
			{
				/*
				 * set the local grid model to a suitable status (e.g. no lines)
				 */
				grid.flushGrid();
			}
			return true;

		}

		/// <summary>
		/// This method is used to get an DUMMY data entry tuple. This is useful to get all "new" cells and to add context messages which are not belonging to any line.
		/// </summary>
		/// <returns> an RsAxisTuple or null </returns>
		public virtual IRsAxisTuple getDummyDataEntryTuple()
		{
			IResultSet rs = ((IRsResultSetManagerSimple) grid.getQueryView()).getResultSet();
			if (rs == null)
			{
				return null;
			}

			IRsAxis rsAxisRow = rs.getRowsAxis();

			/*
			 * there are current line informations that can be reused
			 */
			if (rsAxisRow.getDataEntryTuplesCount() > 0)
			{
				return rsAxisRow.getDataEntryTuple(0);
			}

			try
			{
				IRsAxisTuple tuple;
				// Force mode builds a single tuple without requiring lines or headers; any
				// DataGridException leads to null instead of an error.
				if (prepareDataEntryTuples(true) && rsAxisRow.getDataEntryTuplesCount() > 0)
				{
					tuple = rsAxisRow.getDataEntryTuple(0);
				}
				else
				{
					return null;
				}
				return tuple;
			}
			catch (DataGridException)
			{
			}
			return null;
		}

		/// <summary>
		/// helper method - adds the message to the belonging grid context in the "grid model" that matches the message with the result set location index
		/// </summary>
		/// <param name="msg"> </param>
		/// <param name="lineIndex"> </param>
		/// <param name="cellIndex"> </param>
		private void addDataCellContextMessage(IMessage msg, int lineIndex, int cellIndex)
		{
			if (msg is IAbapMessage)
			{
				IAbapMessage eMsg = (IAbapMessage) msg;
				string msgClass = eMsg.getMessageClass();

				// Message RSPLS_CR 095 carries the characteristic name in variable 1 and is
				// attached to that characteristic's member cell on the line.
				if ("RSPLS_CR".Equals(msgClass))
				{
					if ("095".Equals(eMsg.getMessageKey()))
					{
						string charName = eMsg.getMessageVariable(1);
						if (charName != null && charName.Length > 0)
						{
							/*
							 * look up the characteristics name in the grid header list
							 */
							java.util.Iterator iHeaders = grid.getHeaders().iterator();
							while (iHeaders.hasNext())
							{
								IDataGridHeader header = (IDataGridHeader) iHeaders.next();
								if (header.isCharacteristicHeader())
								{
									if (charName.Equals(header.getCharacteristic().getName()))
									{
										grid.addMessage(new DataGridMessage(grid, msg, IDataGridMessage.MessageOrigin.Member, lineIndex, header.getHeaderIndex()));
										return;
									}
								}
							}
						}
					}
				}
				else if ("BRAIN".Equals(msgClass))
				{
					// Message BRAIN 239 carries the characteristic text, not its name, so headers
					// are matched by text; the first matching header wins.
					if ("239".Equals(eMsg.getMessageKey()))
					{
						string charTxt = eMsg.getMessageVariable(1);

						/*
						 * look up the characteristics text in the grid header list
						 */
						if (charTxt != null && charTxt.Length > 0)
						{
							java.util.Iterator iHeaders = grid.getHeaders().iterator();
							while (iHeaders.hasNext())
							{
								IDataGridHeader header = (IDataGridHeader) iHeaders.next();
								if (header.isCharacteristicHeader())
								{
									if (charTxt.Equals(header.getCharacteristic().getText()))
									{
										grid.addMessage(new DataGridMessage(grid, msg, IDataGridMessage.MessageOrigin.Member, lineIndex, header.getHeaderIndex()));
										return;
									}
								}
							}
						}
					}
				}
			}
			/*
			 * mapping of message to the data cell directly
			 */
			grid.addMessage(new DataGridMessage(grid, msg, IDataGridMessage.MessageOrigin.DataCell, lineIndex, cellIndex));
		}

	}

}
