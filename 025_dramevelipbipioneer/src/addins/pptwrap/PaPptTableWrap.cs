using System;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.delegates;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using dramevel.ip.bi.pioneer.addins.ppttablestyles;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
	/// <summary>
	/// Wraps a table shape, writes report values into it and formats cells from the style loaded
	/// for the table's current style ID. After every render it raises TableFormatChanged when the
	/// style or header flags differ from the saved format.
	/// </summary>
	public class PaPptTableWrap : IPaPptTable
	{

		Table _table;
		readonly string _slideId;
		readonly string _shapeName;
		private bool mDisplayScalingHeaders;
		private bool mDisplayScalingHeadersOld;
		DefaultStyle mTableStyle;
		PaConstants.TableFormat mTableFormat;


		public event PaTableFormatChangedEventHandler TableFormatChanged;


		public PaConstants.TableFormat TableFormat
		{
			get
			{
				return mTableFormat;
			}
			// Assigning a format applies its style and header flags to the live table at once;
			// with no reachable table, only the field is stored.
			set
			{
				mTableFormat = value;
				if (Table != null)
				{
					Table.ApplyStyle(mTableFormat.StyleId, false);
					Table.FirstRow = mTableFormat.FirstRow;
					Table.FirstCol = mTableFormat.FirstCol;
				}
			}
		}

		#region +++++ Properties +++++

		public int ColCount
		{
			get
			{
				if (Table != null)
					return Table.Columns.Count;
				else
					return 0;
			}
		}

		public bool FirstRow
		{
			get
			{
				if (Table != null)
				{
					return Table.FirstRow;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (Table != null)
					Table.FirstRow = value;
			}
		}

		public bool FirstCol
		{
			get
			{
				if (Table != null)
				{
					return Table.FirstCol;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (Table != null)
					Table.FirstCol = value;
			}
		}

		/// <summary>
		/// Makes the first SetTableCells call take the current scaling-header flag as the baseline
		/// for later calls.
		/// </summary>
		bool mFirstTime = true;

		public int RowCount
		{
			get
			{
				if (Table != null)
					return Table.Rows.Count;
				else
					return 0;
			}
		}

		public TableStyle TableStyle
		{
			get
			{
				if (Table != null)
				{
					return Table.Style;
				}
				else
				{
					return null;
				}
			}
		}
		#endregion

		public PaPptTableWrap(Shape cShape)
		{
			Shape = new PaPptShapeWrap(cShape);
			Table = cShape.Table;
			// Slide reads Shape, so Shape has to be assigned before this line.
			_slideId = Slide.SlideID;
			_shapeName = Shape.ShapeName;
		}

		public PaPptTableWrap(Table cTable)
		{
			Shape = new PaPptShapeWrap((Shape)cTable.Parent);
			Table = cTable;
			// Shape is taken from the table's parent shape, so Slide can be read here.
			_slideId = Slide.SlideID;
			_shapeName = Table.Parent.Name;
		}

		#region +++++ Implement IPaPptTable Methods +++++

		// Easy access Shape of table
		PaPptShapeWrap Shape { get; set; }

		public IPaPptSlide Slide
		{
			get
			{
				return Shape != null ? Shape.Slide : null;
			}
		}

		public IPaPptCell Cell(int iRow, int iCol)
		{
			if (Table != null)
			{
				// Zero-based bounds check; cells outside the table give null instead of a COM
				// error.
				if ((iRow < Table.Rows.Count) && (iCol < Table.Columns.Count))
				{
					return new PaPptCellWrap(Table.Cell(iRow + 1, iCol + 1));
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		public string ShapeId
		{
			get
			{
				return string.Format("{0}_{1}", Slide.SlideID, _shapeName);
			}
		}

		public string ShapeName
		{
			get
			{
				return Shape != null ? Shape.ShapeName : null;
			}
			set
			{
				if (Shape != null)
					Shape.ShapeName = value;
			}
		}

		public bool DisplayScalingHeaders
		{
			set { mDisplayScalingHeaders = value; }
		}

		/// <summary>
		/// Header counts of -1 keep the table's current header flags. An access violation from the
		/// table is logged at debug level and swallowed.
		/// </summary>
		public void SetDataCells(object[,] iValues, int iHeaderRows, int iHeaderCols)
		{
			try
			{
				SetTableCells(iValues, iHeaderRows, iHeaderCols);
			}
			catch (AccessViolationException ex)
			{
				CoLogger.Write("Table can't be accessed. This exception is handled. Rendering of table should be fine. Message Details: " + ex.Message, CoLogger.Severity.Verbose);
			}
		}

		#endregion


		#region +++++ Formatting +++++

		/// <summary>
		/// The cached COM table can go stale when the wrapper outlives the shape. It is then found
		/// again by slide ID and shape name in the active presentation, and both Shape and the
		/// cache are replaced. Null means it was not found.
		/// </summary>
		Table Table
		{
			get
			{
				// check if current table is valid before retrieving (since currently is  each call of PaPptTableWrap a new wrap instance made).
				// if there are dangling references in slide this can cause issues and we need to do thess checks by looping through shapes
				if (IsTableComObjectValid())
				{
					return _table;
				}
				// An ID that is not numeric cannot be searched for, so the stale reference is
				// returned as it is.
				if (!int.TryParse(_slideId, out int intCurSlideId))
				{
					return _table;
				}

				// retrieve first in current slide by name
				foreach (Slide slide in PaSession.Instance.PptApplication.ActivePresentation.Slides)
				{
					if (slide.SlideID == intCurSlideId)
					{
						foreach (Shape shape in slide.Shapes)
						{
							if (shape.Name == _shapeName)
							{
								Shape = new PaPptShapeWrap(shape);
								_table = shape.Table;
								return _table;
							}
						}
					}
				}
				CoLogger.Write("Shape " + _shapeName + " cannot be retrieved.", CoLogger.Severity.Warning);
				return null;
			}
			set
			{
				_table = value;
			}
		}

		void SetTableCells(object[,] iValues, int iHeaderRows, int iHeaderCols)
		{
			if (Table == null)
			{
				CoLogger.Write(string.Format("Table {0} is not available", _shapeName), CoLogger.Severity.Warning);
				return;
			}

			// retrieve current header setting to better compare style settings with current header settings
			bool tableHasHeaderRows = Table.FirstRow;
			bool tableHasHeaderCols = Table.FirstCol;

			// if header param from login site are not -1 evaluate/override the current header flag
			if (iHeaderRows != -1)
			{
				// An explicit count can only turn a header flag off, never on: the style flag must
				// already be set and the count must be positive.
				tableHasHeaderRows = Table.FirstRow && iHeaderRows > 0;
			}
			if (iHeaderCols != -1)
			{
				tableHasHeaderCols = Table.FirstCol && iHeaderCols > 0;
			}
			
			// in order to keep the table position and height, save current info
			float currentWidth = Shape.Width;
			float currentHeight = Shape.Height;

			IPaPptSlide currentSlide = Slide;

			// let's do some awful MS naming conventions magic!
			// ppt shape naming only differs by order number so need to use shape id instead of name to set new name after table has been resized
			string prevShapeId = string.Format("{0}_{1}", currentSlide.SlideID, _shapeName);

			// adapt PPT table in grid,rows and columns to the passed array of values
			int currentRowCount = Table.Rows.Count;
			int valuesRowsCount = iValues.GetLength(0);
			int diffRows = valuesRowsCount - currentRowCount;

			// hide shape during modification to avoid uic blinking
			Shape.Visible = CrMsoTriState.msoFalse;

			if (mFirstTime)
			{
				mDisplayScalingHeadersOld = mDisplayScalingHeaders;
				mFirstTime = false;
			}

			#region +++++ Check Rows, add or delete Rows if needed on ppt layout +++++

			// add Rows
			if (diffRows > 0)
			{
				for (int i = 0; i < diffRows; i++)
				{
					// Each Add inserts before the same original last row; e.g. 3 rows and 5 values
					// add two rows there, leaving the old last row at the bottom.
					Table.Rows.Add(currentRowCount);
				}
			}

			// delete Rows
			if (diffRows < 0)
			{

				// Deletes from the highest one-based index downward so the remaining indexes stay
				// valid; e.g. 5 rows and 3 values delete rows 5 and 4.
				for (int i = currentRowCount; i > currentRowCount + diffRows; i--)
				{
					Table.Rows[i].Delete();
				}
			}

			#endregion

			#region +++++ Check Columns, add or delete Columns if needed on ppt layout +++++

			int currentColCount = Table.Columns.Count;
			int valuesColCount = iValues.GetLength(1);
			int diffCols = valuesColCount - currentColCount;

			// add Columns
			if (diffCols > 0)
			{
				for (int i = 0; i < (diffCols); i++)
				{
					Table.Columns.Add(currentColCount);
				}
			}
			// delete Columns
			if (diffCols < 0)
			{

				for (int i = currentColCount; i > currentColCount + diffCols; i--)
				{
					Table.Columns[i].Delete();
				}
			}

			#endregion

			#region +++++ check if Header Rows are defined, save/restore header rows/cols, save style settings +++++

			if (tableHasHeaderRows)
			{
				Table.FirstRow = true;
			}
			else
			{
				Table.FirstRow = false;
			}
			if (tableHasHeaderCols)
			{
				Table.FirstCol = true;
			}
			else
			{
				Table.FirstCol = false;
			}

			// apply style so that latest xml styles can be retrieved (if style or even style values have been changed since last render cycle)
			Table.ApplyStyle(Table.Style.Id, false);

			// assign stylesheet given for applied style
			if (mTableStyle == null || (mTableStyle.Id != Table.Style.Id))
			{
				mTableStyle = StyleLoader.GetStyleObject(Table.Style.Id);
			}

			#endregion

			#region +++++ Iterate Range assign JS Data and formatting +++++

			Cell oCell = Table.Cell(1, 1);

			// apply some fill color logic
			if (!mTableStyle.FirstRowFillFormat.Undefined)
			{
				mTableStyle.FirstRowFillFormat.Color.RGB = oCell.Shape.Fill.ForeColor.RGB;
				mTableStyle.FirstColFillFormat.Color.RGB = oCell.Shape.Fill.ForeColor.RGB;
			}

			// reset 1st col border cut to false if no 1st row is displayed, because borders show
			// gaps if 1st col border extends above 1st cell of tables
			if (!tableHasHeaderRows)
			{
				mTableStyle.FirstColBorderCut = false;
			}
			
			// do ppt formatting for each cell
			for (int row = 0; row < valuesRowsCount; row++)
			{
				for (int col = 0; col < valuesColCount; col++)
				{

					try
					{
						#region +++++ Write Data +++++
						// assign values
						object oValue = iValues[row, col];
						// Null values are written as empty text.
						if (oValue == null)
							oValue = "";
						oCell = Table.Cell(row + 1, col + 1);
						oCell.Shape.TextFrame.TextRange.Text = oValue.ToString();
						#endregion

						#region +++++ All Non-Empty Cells: Set DataCell Style Settings +++++
						// go through style all cells, set some defaults (allignment etc.) special data header formatting is done later
						if (row < iHeaderRows || col < iHeaderCols)
						{
							oCell.Shape.TextFrame.TextRange.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignLeft;

							// set cell font, bold props from style definition
							if ((col < iHeaderCols) && !mTableStyle.FirstColFont.Undefined && tableHasHeaderCols)
							{
								oCell.Shape.TextFrame.TextRange.Font.Bold = (MsoTriState)mTableStyle.FirstColFont.Bold;

								if (!mTableStyle.FirstColFont.Color.Undefined)
								{
									if (mTableStyle.FirstColFont.Color.ObjectThemeColor != CrMsoThemeColorIndex.msoNotThemeColor)
									{
										oCell.Shape.TextFrame.TextRange.Font.Color.ObjectThemeColor = mTableStyle.FirstColFont.Color.ObjectThemeColor;
									}
									else
									{
										oCell.Shape.TextFrame.TextRange.Font.Color.RGB = mTableStyle.FirstColFont.Color.RGB;
									}
								}
							}
							// set cell font, bold props from style definition
							if ((row < iHeaderRows) && !mTableStyle.FirstRowFont.Undefined && tableHasHeaderRows)
							{
								oCell.Shape.TextFrame.TextRange.Font.Bold = (MsoTriState)mTableStyle.FirstRowFont.Bold;

								if (!mTableStyle.FirstRowFont.Color.Undefined)
								{
									if (mTableStyle.FirstRowFont.Color.ObjectThemeColor != CrMsoThemeColorIndex.msoNotThemeColor)
									{
										oCell.Shape.TextFrame.TextRange.Font.Color.ObjectThemeColor = mTableStyle.FirstRowFont.Color.ObjectThemeColor;
									}
									else
									{
										oCell.Shape.TextFrame.TextRange.Font.Color.RGB = mTableStyle.FirstRowFont.Color.RGB;
									}
								}
							}

							if (!mTableStyle.BandedFirstCol)
							{
								// set cell fill-color props from style definition
								if (!mTableStyle.FirstRowFillFormat.Undefined && tableHasHeaderRows && (row < iHeaderRows))
								{
									oCell.Shape.Fill.ForeColor.RGB = mTableStyle.FirstRowFillFormat.Color.RGB;
								}
								// set cell fill-color props from style definition
								if (col < iHeaderCols && tableHasHeaderCols && ((tableHasHeaderRows && row >= iHeaderRows) || !tableHasHeaderRows))
								{
									if (mTableStyle.FirstColFillFormat.Color.ObjectThemeColor != CrMsoThemeColorIndex.msoNotThemeColor)
									{
										oCell.Shape.Fill.ForeColor.ObjectThemeColor = mTableStyle.FirstColFillFormat.Color.ObjectThemeColor;
										// Theme colors take priority over RGB; TintAndShade is
										// applied only together with a theme color.
										oCell.Shape.Fill.ForeColor.TintAndShade = mTableStyle.FirstColFillFormat.Color.TintAndShade;
									}
									else if (!mTableStyle.FirstColFillFormat.Color.Undefined)
									{
										oCell.Shape.Fill.ForeColor.RGB = mTableStyle.FirstColFillFormat.Color.RGB;
									}
								}
							}
							else
							{
								// set cell fill-color props from style definition
								if (mTableStyle.BandedFirstCol && row < iHeaderRows && !mTableStyle.FirstRowFillFormat.Undefined && tableHasHeaderRows)
								{
									oCell.Shape.Fill.BackColor.RGB = mTableStyle.FirstRowFillFormat.Color.RGB;
									oCell.Shape.Fill.ForeColor.RGB = mTableStyle.FirstRowFillFormat.Color.RGB;
								}
							}

							// set cell border props for normal table content cells right
							if ((row == 0) && tableHasHeaderRows && !mTableStyle.Borders.NormalCell.Undefined)
							{
								if (mTableStyle.Borders.NormalCell.Visible)
								{
									// colored top for 1st row element (simple out-of-the-box-table is workaround)
									oCell.Borders[PpBorderType.ppBorderBottom].BackColor.RGB = mTableStyle.Borders.NormalCell.Color.RGB;
									oCell.Borders[PpBorderType.ppBorderBottom].Weight = mTableStyle.Borders.NormalCell.Width;
									oCell.Borders[PpBorderType.ppBorderBottom].Visible = MsoTriState.msoTrue;
								}
								else
								{
									oCell.Borders[PpBorderType.ppBorderBottom].Visible = MsoTriState.msoFalse;
								}
							}
							// set cell border props for first col if defined, necessary for dark grey + blue format
							if ((col == 0) && tableHasHeaderCols && !mTableStyle.Borders.NormalCell.Undefined)
							{
								if (mTableStyle.Borders.NormalCell.Visible)
								{
									if (mTableStyle.Name == "ThemedStyle1")
									{
										// colored right for 1st column element
										oCell.Borders[PpBorderType.ppBorderRight].BackColor.RGB = mTableStyle.FirstRowFillFormat.Color.RGB;
									}
									else
									{
										// colored right for 1st column element (simple out-of-the-box-table is workaround)
										oCell.Borders[PpBorderType.ppBorderRight].BackColor.RGB = mTableStyle.Borders.NormalCell.Color.RGB;
									}

									oCell.Borders[PpBorderType.ppBorderRight].Weight = mTableStyle.Borders.NormalCell.Width;
									oCell.Borders[PpBorderType.ppBorderRight].Visible = MsoTriState.msoTrue;
								}
								else
								{
									oCell.Borders[PpBorderType.ppBorderRight].Visible = MsoTriState.msoFalse;
								}
							}
							// set cell border props for 1st col header elements if defined
							if ((tableHasHeaderCols &&
								 (col + 1 == iHeaderCols) &&
								 !mTableStyle.Borders.FirstColRight.Undefined))
							{
								if (mTableStyle.Borders.FirstColRight.Visible)
								{
									oCell.Borders[PpBorderType.ppBorderRight].Weight = mTableStyle.Borders.FirstColRight.Width;
									oCell.Borders[PpBorderType.ppBorderRight].Visible = MsoTriState.msoTrue;

									if (mTableStyle.Name == "ThemedStyle1")
									{
										oCell.Borders[PpBorderType.ppBorderRight].BackColor.RGB = mTableStyle.FirstRowFillFormat.Color.RGB;
									}
									else if (!mTableStyle.Borders.FirstColRight.Color.Undefined)
									{
										oCell.Borders[PpBorderType.ppBorderRight].BackColor.RGB = mTableStyle.Borders.FirstColRight.Color.RGB;
										oCell.Borders[PpBorderType.ppBorderRight].ForeColor.RGB = mTableStyle.Borders.FirstColRight.Color.RGB;
									}
								}
								else
								{
									oCell.Borders[PpBorderType.ppBorderRight].Visible = MsoTriState.msoFalse;
								}
							}
							// set cell border props for 1st row header elements if defined
							if (row < iHeaderRows && tableHasHeaderRows)
							{
								// 1st header row bottom line style settings
								if (tableHasHeaderRows && (row + 1 == iHeaderRows) && !mTableStyle.Borders.FirstRowBottom.Undefined && tableHasHeaderRows)
								{
									if (mTableStyle.Borders.FirstRowBottom.Visible)
									{
										oCell.Borders[PpBorderType.ppBorderBottom].Weight = mTableStyle.Borders.FirstRowBottom.Width;
										oCell.Borders[PpBorderType.ppBorderBottom].Visible = MsoTriState.msoTrue;

										if (!mTableStyle.Borders.FirstRowBottom.Color.Undefined)
										{
											oCell.Borders[PpBorderType.ppBorderBottom].BackColor.RGB = mTableStyle.Borders.FirstRowBottom.Color.RGB;
											oCell.Borders[PpBorderType.ppBorderBottom].ForeColor.RGB = mTableStyle.Borders.FirstRowBottom.Color.RGB;
										}

										// set theme color if defined, overrides RGB
										if (mTableStyle.Borders.FirstRowBottom.Color.ObjectThemeColor != CrMsoThemeColorIndex.msoNotThemeColor)
										{
											oCell.Borders[PpBorderType.ppBorderBottom].BackColor.ObjectThemeColor = mTableStyle.Borders.FirstRowBottom.Color.ObjectThemeColor;
											oCell.Borders[PpBorderType.ppBorderBottom].BackColor.TintAndShade = mTableStyle.Borders.FirstRowBottom.Color.TintAndShade;
											oCell.Borders[PpBorderType.ppBorderBottom].ForeColor.ObjectThemeColor = mTableStyle.Borders.FirstRowBottom.Color.ObjectThemeColor;
											oCell.Borders[PpBorderType.ppBorderBottom].ForeColor.TintAndShade = mTableStyle.Borders.FirstRowBottom.Color.TintAndShade;
										}
									}
									else
									{
										oCell.Borders[PpBorderType.ppBorderBottom].Visible = MsoTriState.msoFalse;
									}
								}
								// 1st header row, last col, right border line style settings
								if (!mTableStyle.Borders.FirstRowRight.Undefined && (col + 1 != valuesColCount))
								{
									if (mTableStyle.Borders.FirstRowRight.Visible)
									{
										if (!mTableStyle.Borders.FirstRowRight.Color.Undefined)
										{
											oCell.Borders[PpBorderType.ppBorderRight].BackColor.RGB = mTableStyle.Borders.FirstRowRight.Color.RGB;
										}

										oCell.Borders[PpBorderType.ppBorderRight].Weight = mTableStyle.Borders.FirstRowRight.Width;
										// The fore color is set to the back color so both sides of
										// the border line match.
										oCell.Borders[PpBorderType.ppBorderRight].ForeColor = oCell.Borders[PpBorderType.ppBorderRight].BackColor;
										oCell.Borders[PpBorderType.ppBorderRight].Visible = MsoTriState.msoTrue;
									}
									else if (col + 1 != iHeaderCols || (mTableStyle.FirstColBorderCut != true))
									{
										// reset for cells after last col header in 1st row, e.g. bug in MS format
										oCell.Borders[PpBorderType.ppBorderRight].Weight = 0;
										oCell.Borders[PpBorderType.ppBorderRight].Visible = MsoTriState.msoFalse;
									}
								}
							}

						}
						else
						{
							// special headers for scaling
							if (mDisplayScalingHeaders != mDisplayScalingHeadersOld)
							{
								if (mDisplayScalingHeaders == false)
								{
									oCell.Shape.TextFrame.TextRange.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignRight;
								}
							}
							else
							{
								oCell.Shape.TextFrame.TextRange.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignRight;
							}
						}


						if (row >= iHeaderRows && col >= iHeaderCols)
						{
							if (mTableStyle.TextFont != null)
							{
								oCell.Shape.TextFrame.TextRange.Font.Color.RGB = mTableStyle.TextFont.Color.RGB;
								oCell.Shape.TextFrame.TextRange.Font.Bold = (MsoTriState)mTableStyle.TextFont.Bold;
							}
						}
					}
					catch (Exception ex)
					{
						CoLogger.Write("Table Formatting Exception: " + ex.Message, CoLogger.Severity.Warning);
					}
					#endregion
				}
			}

			#endregion

			#region +++++ Set Position and Size, resize needed to size chart correctly after changing data range
			Shape.Visible = CrMsoTriState.msoTrue;
			// Nudging the first shape on the slide and moving it back forces PowerPoint to redraw.
			// The shape collection is then indexed by the current shape name.
			Slide.Shapes[0].Left -= 1; // workaround for MS rendering bug, 1st shape needs to be resized (this is done per default when scaling pp)
			Slide.Shapes[0].Left += 1;
			Slide.Shapes[ShapeName].Width = currentWidth;
			Slide.Shapes[ShapeName].Height = currentHeight;
			#endregion

			#region +++++ Reassign ShapeId +++++
			// get new shape name
			var newShapeId = string.Format("{0}_{1}", currentSlide.SlideID, ShapeName);

			// set session workbook model for shape in updated slide
			PaSession.Instance.ActiveModelApplication.ItemManager.UpdateItem(prevShapeId, newShapeId);
			#endregion

			#region +++++ Invoke TableFormatChanged EventHandler if Table Format Has Changed +++++
			if (HasTableFormatChanged())
			{
				// The format is saved before the event is raised, so listeners see the new values
				// and the next render does not fire again for the same format.
				SaveTableFormat();
				if (TableFormatChanged != null)
				{
					TableFormatChanged(this, new PaTableFormatChangedEventArgs(mTableFormat));
				}
			}
			#endregion
		}

		void SaveTableFormat()
		{
			if (Table == null)
				return;

			mTableFormat.StyleId = Table.Style.Id;
			mTableFormat.FirstRow = Table.FirstRow;
			mTableFormat.FirstCol = Table.FirstCol;
		}

		bool HasTableFormatChanged()
		{
			var hasChanged = false;

			if (Table == null)
			{
				return false;
			}

			// A null saved style ID always counts as a change, so the first render always raises
			// the event.
			if (mTableFormat.StyleId == null ||
				string.Compare(Table.Style.Id, mTableFormat.StyleId, StringComparison.Ordinal) != 0 ||
				Table.FirstRow != mTableFormat.FirstRow ||
				Table.FirstCol != mTableFormat.FirstCol)
			{
				hasChanged = true;
			}
			return hasChanged;
		}

		#endregion

		public void Delete()
		{
			Shape.Delete();
		}

		public void Select()
		{
			try
			{
				Shape.Select();
			}
			catch (Exception)
			{
				CoLogger.Write($"Table {Shape.ShapeId} can't be selected", CoLogger.Severity.Information);
			}
		}

		/// <summary>
		/// A test read of the row count: any COM failure, or a null table, means the cached
		/// reference is unusable.
		/// </summary>
		public bool IsTableComObjectValid()
		{
			try
			{
				var rowCount = _table.Rows.Count;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void Dispose()
		{
			try
			{
				// Table is read through the property, which may look up the shape again before it
				// is released. Shape is a wrapper, not a COM object, so releasing it throws, and
				// that throw is logged.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(Table);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(Shape);
			}
			catch (Exception pEx)
			{
				CoLogger.Write(pEx.ToString());
			}
			finally
			{
				Table = null;
				Shape = null;
			}
		}
	}
}
