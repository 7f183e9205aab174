namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl
{
	using Object = java.lang.Object;
	using StringBuilder = java.lang.StringBuilder;
	using ArrayList = java.util.ArrayList;
	using HashMap = java.util.HashMap;
	using Iterator = java.util.Iterator;

	using ICartesianProduct = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct;
	using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
	using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;
	using IQvAttributeMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IRsResultSetManagerSimple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple;
	using IInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor;
	using ILiteralMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember;
	using LiteralMember = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.LiteralMember;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;

	/// <summary>
	/// Implements the <code>IDataGridCell</code> interface.
	/// <para>Important: Respect the following implementation rules!<br>
	/// 1) Changes to the members are only permitted by the basic <code>set/get</code> operations.<br>
	/// 2) Each <code>set</code> operation should be called at the end of store procedures of the cell
	///      and this object should return "true" in this case.<br>
	///      This hint is used to trigger an event of the encapsulating MVC-controller,
	///      such that this modification of the grid can be handled in an generic way.<br>
	/// 3) Each <code>get</code> operation - concerning a member of the cell -
	///      has to provide a resolved member as far as possible.<br>
	///      This means, that a additonal query to the result-set is automatically done
	///       if the demanded member is missing in the data-grid cell.<br>
	/// 4) The <code>final</code> terms are only defined, if the members are really used within
	///      the data-grid cell. Otherwise the final terms are not appropriate,
	///      because the get operations have to provide a resolved member,
	///      even if the internal member is missing: see hint 3 above.<br>
	/// </para> </summary>
	public class DataGridCell : Object, IDataGridCell
	{
		/// <summary>
		/// Flag, whether the cell should be skipped from result-set-creation.
		/// <p> This flag is used together with "Exclude Unchanged".<br>
		/// If this flag is set to "true", the Client-side-Decision can mark the cell explicitly, that it
		/// should <b>not</b> be included into the result-set.  
		/// </p>
		/// 
		/// </summary>
		internal bool skipped;
		/// <summary>
		/// Flag, whether the update of sibling-headers should be executed at a later time.
		/// <p> This flag is used within the Client-side-Decision first-run and second-run. </p>
		/// </summary>
		internal bool delayedUpdateSiblings;

		/// <summary>
		/// Reference to the grid-line. </summary>
		internal IDataGridLine line;

		/// <summary>
		/// Original input value of user. </summary>
		internal string inputValue;

		/// <summary>
		/// Reference to the characteristic member at this cell, if there is any. </summary>
		internal IQvCharacteristicMember characteristicMember;
		/// <summary>
		/// Reference to the characteristic attribute member at this cell, if there is any. </summary>
		internal IQvAttributeMember attributeMember;

		/// <summary>
		/// Constructor of the DataGridCell. </summary>
		/// <param name="line"> the reference to the grid-line, <code>null</code> is not permitted. </param>
		public DataGridCell(IDataGridLine line)
		{
			this.skipped = false;
			this.delayedUpdateSiblings = false;
			this.line = line;
		}

		/// <summary>
		/// Constructor of the DataGridCell. </summary>
		/// <param name="line"> the reference to the grid-line, <code>null</code> is not permitted. </param>
		/// <param name="cellInputValue"> the string content of the editable data-cell </param>
		public DataGridCell(IDataGridLine line, string cellInputValue)
		{
			this.skipped = false;
			this.delayedUpdateSiblings = false;
			this.line = line;
			this.inputValue = cellInputValue;
		}

		// -------------------------------------------------------------------------

		/// <summary>
		/// Returns the owning data-grid.
		/// <para>Final term, because the line is always set in the constructor and will never removed. </para>
		/// </summary>
		/// <returns> The data-grid, to which this cell belongs to. may be <code>null</code> if error case. </returns>
		public virtual IDataGrid getGrid()
		{
			if (this.line != null)
			{
				return this.line.getGrid();
			}
			return null;
		}

		/// <summary>
		/// Returns the header of this column.
		/// </summary>
		/// <returns> The data-grid-header, which corresponds to this cell, may be <code>null</code> if error case. </returns>
		public virtual IDataGridHeader getHeader()
		{
			if (this.line != null && getGrid() != null)
			{
				int headerIndex = getHeaderIndex();
				if (headerIndex >= 0)
				{
					return getGrid().getHeader(headerIndex);
				}
			}
			return null;
		}

		/// <summary>
		/// returns the header index of the column, to which this cell belongs to.
		/// </summary>
		/// <returns> the header / query-view-dimension index, -1 if no header at data-grid </returns>
		public virtual int getHeaderIndex()
		{
			if (line != null && line.getCells() != null && line.getCells().contains(this))
			{
				return line.getCells().indexOf(this);
			}
			return -1;
		}


		/// <summary>
		/// Gets the string representation of this cell.
		/// </summary>
		/// <returns> the string representation </returns>
		public virtual string getDisplayValue()
		{
			if (attributeMember != null)
			{
				// char-attribute selection
				Presentation pres = getHeaderCharacteristicPresentation();
				if (pres != null)
				{
					return attributeMember.getValue(pres);
				}
				else
				{
					return attributeMember.getDisplayString();
				}
			}
			else if (characteristicMember is ILiteralMember)
			{
				// char-literal selection
				return characteristicMember.getDisplayString();
			}
			else if (characteristicMember != null)
			{
				// char-member selection
				Presentation pres = getHeaderCharacteristicPresentation();
				if (pres != null && characteristicMember.getCharacteristic().getPresentations().contains(pres))
				{
					return characteristicMember.getValue(pres);
				}
				else
				{
					return characteristicMember.getDisplayString();
				}
			}
			else
			{
				// plain-value user-input
				return inputValue;
			}
		}

		/// <summary>
		/// Sets the value string at this data-cell manually, if this cell is editable.
		/// <p>This is necessary for <b>zero-suppressed</b> axes to provide manual values.</p> </summary>
		/// <param name="inputValue"> the string content of the editable data-cell </param>
		public virtual void setInputValue(string inputValue)
		{
			this.inputValue = inputValue;
			this.characteristicMember = null;
			this.attributeMember = null;
			this.skipped = false;
			this.delayedUpdateSiblings = false;
		}

		/// <summary>
		/// Returns the <b>resolved</b> presentation of the header characteristic. Do not edit this!
		/// <p> This method can be used, if a presentation is shown within headers, if no attribute is assigned </p> </summary>
		/// <returns> the valid presentation, if characteristic-header, otherwise <code>null</code> </returns>
		public virtual Presentation getHeaderCharacteristicPresentation()
		{
			IDataGridHeader header = getHeader();
			if (header != null)
			{
				if (header.isCharacteristicHeader() || header.isAttributeHeader())
				{
					if (header.getPresentation() != null)
					{
						return header.getPresentation();
					}
				}
			}
			return null;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IDataGridCell.CellState getState(bool strictNotInitial)
		{
			IDataGridHeader header = getHeader();
			if (header == null)
			{
				return IDataGridCell.CellState.Invalid;
			}

			if (attributeMember != null)
			{
				// attribute-cell behaviour
				// ------------------------
				if (!header.isAttributeHeader())
				{
					// ERROR: header/cell types does not fit together
					return IDataGridCell.CellState.Invalid;
				}

				if (header.getAttribute() != attributeMember.getAttribute())
				{
					// ERROR: header/cell attribute does not fit together
					return IDataGridCell.CellState.Invalid;
				}
				return IDataGridCell.CellState.Resolved;
			}
			else if (characteristicMember != null)
			{
				// characteristic-cell member behaviour
				// ------------------------------------

				if (!header.isCharacteristicHeader())
				{
					// ERROR: header/cell types does not fit together
					return IDataGridCell.CellState.Invalid;
				}

				if (header.getCharacteristic() != characteristicMember.getCharacteristic())
				{
					// ERROR: header/cell characteristic does not fit together
					return IDataGridCell.CellState.Invalid;
				}
				if (characteristicMember is LiteralMember)
				{
					return IDataGridCell.CellState.Valid;
				}
				return IDataGridCell.CellState.Resolved;
			}
			else
			{
				// cell is not assigned with any member so far ...
				// -----------------------------------------------
				// --> so take a look at "ignore empty" ...

				if (inputValue == null || inputValue.Length == 0)
				{
					// really empty
					// ------------
					if (header.isCharacteristicHeader())
					{
						// generate empty state for characteristic-cell
						if ((!strictNotInitial && header.isIgnoreEmpty()) || header.getPresentation() == Presentation.KEY)
						{
							return IDataGridCell.CellState.Valid;
						}
						else if (header.isDeriveEmpty())
						{
							return IDataGridCell.CellState.Valid;
						}
						else if (header.isFillUnassignedEmpty())
						{
							return IDataGridCell.CellState.Valid;
						}
						else if (header.isInitialAsDefault())
						{
							// specific for BEx-Analyzer
							if (header.isInitialAsDefault_ByClient())
							{
								return IDataGridCell.CellState.NotResolved;
							}
							else
							{
								return IDataGridCell.CellState.Valid;
							}
						}
						else if (hasNoneEmptyMemberSiblings(header))
						{
							return IDataGridCell.CellState.Valid;
						}
						else
						{
							return IDataGridCell.CellState.Initial;
						}
					}
					else if (header.isAttributeHeader())
					{
						// generate empty state for attribute-cell
						return IDataGridCell.CellState.Valid;
					}
					else
					{
						return IDataGridCell.CellState.Valid;
					}
				}
				else
				{
					// should be the user-input now
					// ----------------------------
					if (header.isCharacteristicHeader())
					{
						// generate not resolved state for characteristic-cell with user-input
						return IDataGridCell.CellState.NotResolved;
					}
					else if (header.isAttributeHeader())
					{
						return IDataGridCell.CellState.Valid;
					}
					else
					{
						// data-cells should be valid
						return IDataGridCell.CellState.Valid;
					}
				}
			}
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool hasNoneEmptyMemberSiblings(IDataGridHeader sourceCellHeader)
		{
			if (getGrid() == null || line == null)
			{
				return false;
			}

			// needed to determine the characteristic-header
			if (sourceCellHeader == null)
			{
				sourceCellHeader = getHeader();
			}

			if (sourceCellHeader == null || !sourceCellHeader.isCharacteristicHeader())
			{
				// should not occur --> but you never know ...
				return false;
			}

			ArrayList allHeaders = getGrid().getHeaders();
			ArrayList lineCells = line.getCells();
			if (allHeaders == null || allHeaders.size() < 2 || lineCells == null || lineCells.size() < 2)
			{
				return false;
			}

			for (int i = 0; i < lineCells.size(); i++)
			{
				if (i >= allHeaders.size())
				{
					return false;
				}

				IDataGridCell cell = (IDataGridCell) lineCells.get(i);
				IDataGridHeader header = (IDataGridHeader) allHeaders.get(i);
				if (cell == this)
				{
					continue; // same as source cell never evaluated
				}

				if (header.getCharacteristic() == sourceCellHeader.getCharacteristic())
				{
					// ---> yes this is a sibling cell

					if (cell.getCharacteristicMember() != null)
					{
						// found a member
						return true;
					}
					else if (cell.getInputValue() != null && cell.getInputValue().Length > 0)
					{
						// found an none-empty input value
						return true;
					}
				}
			}

			// no sibling with member found
			// ----------------------------
			return false;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual ArrayList getMessages()
		{
			IDataGrid grid = getGrid();
			ArrayList @out = new ArrayList();
			if (grid != null && grid.getMessages() != null && grid.getMessages().size() > 0)
			{
				int lineIndex = getLineIndex();
				int headerIndex = getHeaderIndex();
				Iterator iter = grid.getMessages().iterator();
				while (iter.hasNext())
				{
					IDataGridMessage msg = (IDataGridMessage) iter.next();
					if (msg != null && msg.getLineIndex() == lineIndex && msg.getHeaderIndex() == headerIndex)
					{
						@out.add(msg);
					}
				}
			}
			return @out;
		}

		/// <summary>
		/// Returns the index of the grid-line to this cell.
		/// </summary>
		/// <returns> line index, -1 means error. </returns>
		public virtual int getLineIndex()
		{
			if (line != null)
			{
				return line.getLineIndex();
			}
			return -1;
		}

		// -------------------------------------------------------------------------

		/// <summary>
		/// Calculates the full selection-context for this cell
		/// (including current "changed members" of siblings at previous index positions within grid-line).
		/// </summary>
		/// <param name="useEffective"> if <tt>true</tt>, the effective master selection is used as context.
		///             Otherwise the multiprovider selection is used as context. </param>
		/// <returns> The selection context, or <code>null</code> if some error. </returns>
		private ISelection calculateSelectionContext(bool useEffective)
		{
			if (line == null || getGrid() == null || getGrid().getQueryView() == null)
			{
				return null;
			}

			IDataGrid grid = getGrid();
			if (grid.getHeaders() == null || grid.getHeaders().size() == 0)
			{
				return null;
			}

			// create context selection-state ...
			// ----------------------------------

			ISelection sourceSelection;
			if (useEffective)
			{
				sourceSelection = grid.getQueryView().getEffectiveSelection();
			}
			else
			{
				sourceSelection = grid.getQueryView().getSelectionState();
			}
			ISelection context = grid.getQueryView().createSelection();
			context.copyContent(sourceSelection);
			if (!context.isChangeable() || !context.isCartesianProduct())
			{
				return null;
			}

			// remove old structure-members
			// ----------------------------
			ICartesianProduct cartesianProduct = context.getCartesianProduct();
			if (cartesianProduct != null && cartesianProduct.getComponents().size() > 0)
			{
				if (grid.getQueryView().getStructure(0) != null)
				{
					cartesianProduct.getComponents().remove(getGrid().getQueryView().getStructure(0).getName());
				}
				if (grid.getQueryView().getStructure(1) != null)
				{
					cartesianProduct.getComponents().remove(getGrid().getQueryView().getStructure(1).getName());
				}
			}


			// get member selection for sibling cells
			// --------------------------------------
			// e.g. if 0CALYEAR-column has already a member in this cell,
			//      then at previous index we want to replace the 0CALYEAR-member at master-selection

			HashMap membersMap = new HashMap();
			IDataGridHeader sourceCellHeader = getHeader();
			if (sourceCellHeader == null)
			{
				return null;
			}

			// get sibling-headers first ...
			// -----------------------------
			ArrayList siblings = sourceCellHeader.getSiblings();

			// iterate over cells of grid-line ...
			// -----------------------------------
			for (int headerIndex = 0; headerIndex < line.getCells().size(); headerIndex++)
			{
				IDataGridCell cell = (IDataGridCell) line.getCells().get(headerIndex);
				if (cell == null)
				{
					continue;
				}
				if (cell == this)
				{
					// break at same cell
					break;
				}

				IDataGridHeader header = grid.getHeader(headerIndex);
				if (header != null)
				{
					if (!header.isCharacteristicHeader())
					{
						continue;
					}
					else if (siblings.contains(header))
					{
						// ignore siblings => they are replaced afterwards
						continue;
					}

					IQvCharacteristic characteristic = header.getCharacteristic();
					if (characteristic != null)
					{
						if (characteristic.isStructure())
						{
							continue;
						}

						// if this is a characteristic-member-cell ...
						if (cell.getCharacteristicMember() != null && !membersMap.containsKey(characteristic))
						{
							// ... add its current member to context-state
							membersMap.put(characteristic, cell.getCharacteristicMember());

							cartesianProduct = context.getCartesianProduct();
							IComponentList componentList = cartesianProduct.getMemberSelection(characteristic);
							if (componentList == null)
							{
								componentList = characteristic.createSelectionComponentList();
								cartesianProduct.getComponents().add(componentList);
							}
							else
							{
								((IModifiableList) componentList).clear();
							}
							componentList.addMember(cell.getCharacteristicMember());
						}
					}
				}
			}

			return context;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IRsDataCell getResultSetCell()
		{
			IDataGrid grid = getGrid();
			if (grid == null)
			{
				return null;
			}
			IQueryView queryView = grid.getQueryView();
			if (queryView == null)
			{
				return null;
			}
			IResultSet resultSet = ((IRsResultSetManagerSimple) queryView).getResultSet();
			if (resultSet == null)
			{
				return null;
			}
			IDataGridHeader header = getHeader();
			if (header == null)
			{
				return null;
			}

			IRsAxisTuple columnTuple = header.getDataCellTuple();
			IRsAxisTuple rowTuple = line.getTuple();

			if (columnTuple != null && rowTuple != null)
			{
				return resultSet.getDataCell(columnTuple, rowTuple);
			}
			return null;
		}


		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IQvDataCell getQueryViewCell()
		{
			IDataGridHeader header = getHeader();
			if (header != null)
			{
				return header.getQueryViewCell();
			}
			return null;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool supportsValueHelp()
		{
			IDataGridHeader header = getHeader();
			return header != null && header.supportsValueHelp();
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IInfoObjectMemberAccessor getValueHelpMemberAccessor()
		{
			IDataGridHeader header = getHeader();
			if (header != null)
			{
				return header.getValueHelpMemberAccessor();
			}
			return null;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isCharacteristicMemberCell()
		{
			IDataGridHeader header = getHeader();
			if (header != null && header.isCharacteristicHeader())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IQvCharacteristicMember getCharacteristicMember()
		{
			return characteristicMember;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool setCharacteristicMember(IQvCharacteristicMember member)
		{
			delayedUpdateSiblings = false;
			IDataGridHeader header = getHeader();
			if (header != null && header.isCharacteristicHeader() && !header.isAttributeHeader())
			{
				if (member == null)
				{
					this.characteristicMember = null;
					this.attributeMember = null;
					this.inputValue = null;
					this.skipped = false;
					return true;
				}
				else if (member.getCharacteristic() == header.getCharacteristic())
				{
					this.characteristicMember = member;
					this.attributeMember = null;
					this.inputValue = null;
					this.skipped = false;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isAttributeMemberCell()
		{
			IDataGridHeader header = getHeader();
			if (header != null && header.isAttributeHeader())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IQvAttributeMember getCharacteristicAttribute()
		{
			return attributeMember;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool setCharacteristicAttribute(IQvAttributeMember attributeMember)
		{
			delayedUpdateSiblings = false;
			IDataGridHeader header = getHeader();
			if (header != null && !header.isCharacteristicHeader() && header.isAttributeHeader())
			{
				if (attributeMember == null)
				{
					this.characteristicMember = null;
					this.attributeMember = null;
					this.inputValue = null;
					this.skipped = false;
					return true;
				}
				else if (attributeMember.getAttribute() == header.getAttribute())
				{
					this.characteristicMember = null;
					this.attributeMember = attributeMember;
					this.inputValue = null;
					this.skipped = false;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isDataCell()
		{
			IDataGridHeader header = getHeader();
			if (header != null && header.isDataCellHeader())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IDataGridLine getLine()
		{
			return line;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool setLine(IDataGridLine line)
		{
			if (line != null)
			{
				// check grid
				if (this.line != null && line.getGrid() != getGrid())
				{
					return false;
				}
				// check cells
				if (this.line != null && this.line.getCells() != null && this.line.getCells().contains(this))
				{
					return false;
				}
			}
			this.line = line;
			delayedUpdateSiblings = false;
			return true;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual string getInputValue()
		{
			return inputValue;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool updateDataCell(string updatedInputValue)
		{
			if (updatedInputValue == null)
			{
				updatedInputValue = "";
			}
			// if update is called, the cell is not skipped anymore
			skipped = false;

			// only change if really needed:
			if (!updatedInputValue.Equals(getDisplayValue()))
			{
				setInputValue(updatedInputValue);
				return true;
			}
			return false;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual ArrayList updateSiblings(bool forceThis)
		{
			delayedUpdateSiblings = false;
			IDataGridHeader header = getHeader();
			if (header != null && line != null && header.isCharacteristicHeader())
			{
				if (!header.isCharacteristicHeader())
				{
					return null;
				}
				if (header.getCharacteristic() == null || header.getCharacteristic().isStructure())
				{
					// --> no need to process structures
					return null;
				}

				ArrayList siblings = header.getSiblings();
				if (siblings != null && siblings.size() > 1)
				{

					if (forceThis)
					{
						// maintain sibling-cells, which are at a previous index than this cell
						//     source-cell is a member-cell or empty-input-cell or none-changable cell (derived/member)  ==> clone member or input to previous sibling


						if (characteristicMember != null)
						{
							// source-member-cell ==> clone member or input
							Iterator iter = siblings.iterator();
							while (iter.hasNext())
							{
								IDataGridHeader siblingHeader = (IDataGridHeader) iter.next();
								if (siblingHeader != null)
								{
									if (siblingHeader.isCharacteristicHeader())
									{
										IDataGridCell siblingCell = line.getCell(siblingHeader.getHeaderIndex());
										if (siblingCell != null && siblingCell != this)
										{
											siblingCell.setCharacteristicMember(characteristicMember);
										}
									}
									else if (siblingHeader.isAttributeHeader())
									{
										IDataGridCell siblingCell = line.getCell(siblingHeader.getHeaderIndex());
										if (siblingCell != null && siblingCell != this)
										{
											siblingCell.setCharacteristicAttribute(characteristicMember.getAttributeMember(siblingHeader.getAttribute()));
										}
									}
								}
							} // loop sibling
						} // member-cell
						else
						{
							// source-empty-input-cell --> clone input string
							Iterator iter = siblings.iterator();
							while (iter.hasNext())
							{
								IDataGridHeader siblingHeader = (IDataGridHeader) iter.next();
								if (siblingHeader != null && siblingHeader.isCharacteristicHeader())
								{
									IDataGridCell siblingCell = line.getCell(siblingHeader.getHeaderIndex());
									if (siblingCell != null && siblingCell != this)
									{
										siblingCell.setInputValue(null);
									}
								}
							} // loop sibling
						} // input-cell
					} // force this
					else
					{
						// maintain not-changeable cells --> take over content from this source-cell
						// e.g. if 0CALYEAR=2002 (derived) and "2002" typed into 0CALYEAR-header-cell,
						//      then at derived-cell the 2002-content is taken over even if derived

						// get a sibling cell with a member (not used this cell as source this time)

						IQvCharacteristicMember memberMRU = null;
						Iterator iter = siblings.iterator();
						while (iter.hasNext())
						{
							IDataGridHeader siblingHeader = (IDataGridHeader) iter.next();
							if (siblingHeader != null && siblingHeader.isCharacteristicHeader())
							{
								IDataGridCell siblingCell = line.getCell(siblingHeader.getHeaderIndex());
								if (siblingCell != null && siblingCell.getCharacteristicMember() != null)
								{
									memberMRU = siblingCell.getCharacteristicMember();
									break;
								}
							}
						}

						// clone member to all other slibling-cells
						if (memberMRU != null)
						{
							iter = siblings.iterator();
							while (iter.hasNext())
							{
								IDataGridHeader siblingHeader = (IDataGridHeader) iter.next();
								if (siblingHeader != null)
								{
									if (siblingHeader.isCharacteristicHeader())
									{
										IDataGridCell siblingCell = line.getCell(siblingHeader.getHeaderIndex());
										if (siblingCell != null && siblingCell.getCharacteristicMember() != memberMRU)
										{
											siblingCell.setCharacteristicMember(memberMRU);
										}
									}
									else if (siblingHeader.isAttributeHeader())
									{
										IDataGridCell siblingCell = line.getCell(siblingHeader.getHeaderIndex());
										if (siblingCell != null)
										{
											IQvAttributeMember attributeMember = memberMRU.getAttributeMember(siblingHeader.getAttribute());
											if (siblingCell.getCharacteristicAttribute() != attributeMember)
											{
												siblingCell.setCharacteristicAttribute(attributeMember);
											}
										}
									}
								}
							} // loop sibling
						} // found cell with member

					} // -- force this
				}
				return siblings;
			}
			return null;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual void setDelayUpdateSiblings(bool delay)
		{
			delayedUpdateSiblings = delay;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isDelayUpdateSiblings()
		{
			return delayedUpdateSiblings;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual void invalidate()
		{
			inputValue = getDisplayValue();
			characteristicMember = null;
			attributeMember = null;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual IDataGridCell.CellState getState()
		{
			return getState(false);
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool hasMessages()
		{
			if (getMessages().size() > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the string representation of this cell.
		/// </summary>
		public override string ToString()
		{
			if (characteristicMember != null)
			{
				if (characteristicMember is ILiteralMember)
				{
					return (new StringBuilder("L:")).append(getDisplayValue()).ToString();
				}
				else
				{
					return (new StringBuilder("M:")).append(getDisplayValue()).ToString();
				}
			}
			else if (attributeMember != null)
			{
				return (new StringBuilder("A:")).append(getDisplayValue()).ToString();
			}
			else
			{
				return getDisplayValue();
			}
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isInputEnabled()
		{
			IDataGridHeader header = getHeader();
			return header != null && header.isInputEnabled();
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual void setInputEnabled(bool enableInput)
		{
			IDataGridHeader header = getHeader();
			if (header != null)
			{
				header.setInputEnabled(enableInput);
			}
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual ISelection getSelectionContext()
		{
			return calculateSelectionContext(false);
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual ISelection getEffectiveSelectionContext()
		{
			return calculateSelectionContext(true);
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isSkipped()
		{
			return skipped;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual void setSkipped(bool isSkipped)
		{
			this.skipped = isSkipped;
		}

	}

}
