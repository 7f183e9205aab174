/*
 * Converts an Excel chart, reached through the Office interop objects, to XML, and applies such
 * XML back onto a chart. GetAsXml writes a compact form: the chart's name and title, its series
 * formulas, its category names and the formulas of a given cell range. GetFullXml writes chart,
 * series and axis properties as attributes, using GetAxes for each axis group.
 * SetChartPropertiesFromXml reads that fuller form under an en-US thread culture, resizes the
 * series collection to match and then sets chart, series and axis properties. Each property is
 * read or set in its own try block, and HandleExceptions decides whether a failure is logged or
 * passed on.
 */
namespace dramevel.ip.bi.pioneer.addins.xl
{
	using System;
	using System.Xml;
	
	using Excel = Microsoft.Office.Interop.Excel;
	using dramevel.ip.bi.pioneer.common.exceptions;
	using dramevel.ip.bi.pioneer.common.Logging;

  /// <summary>
  /// Holds no fields, so one instance can serve any number of charts; each method works only on the
  /// XmlDocument and Excel objects passed to it. The element and attribute names form the contract
  /// between the writers and the reader. An attribute renamed in GetFullXml or GetAxes is silently
  /// skipped by SetChartPropertiesFromXml, because every reader step first checks the attribute for
  /// null.
  /// </summary>
  public class EaChartSerializer
	{
		//------------------------------------------------------------------------------
		public XmlElement GetAsXml( XmlDocument iDocument, Excel.Chart iChart, Excel.Range iChartRange )
		{
			// Builds a "Chart" element in iDocument and returns it unattached, so the caller must
			// append it somewhere. The title stays empty when the chart has no title, because
			// ChartTitle is only read when HasTitle is true.
			string _title = "";

			if (iChart.HasTitle)
			{
				_title = iChart.ChartTitle.Text;
			}

			XmlElement _chart = iDocument.CreateElement( "Chart" );

			XmlAttribute _AT_name = iDocument.CreateAttribute( "Name" );
			_AT_name.Value = iChart.Name;
			_chart.Attributes.Append( _AT_name );

			XmlAttribute _AT_title = iDocument.CreateAttribute( "Title" );
			_AT_title.Value = _title;
			_chart.Attributes.Append( _AT_title );

			XmlAttribute _AT_plotBy = iDocument.CreateAttribute( "PlotBy" );
			// ToString on the XlRowCol value gives its member name, such as xlColumns, which
			// Enum.Parse in SetChartPropertiesFromXml can turn back into the same value.
			_AT_plotBy.Value = iChart.PlotBy.ToString();
			_chart.Attributes.Append( _AT_plotBy );

			// Passing Type.Missing returns the whole collection instead of one series. Inside the
			// loop each series is fetched again by a 1-based index, because Excel collections
			// start at 1. For a chart with three series, the loop asks for 1, 2 and 3.
			Excel.SeriesCollection _seriesCollection = (Excel.SeriesCollection) iChart.SeriesCollection( Type.Missing );
			if (_seriesCollection != null)
			{
				for (int _i = 1; _i <= _seriesCollection.Count; _i++)
				{
					Excel.Series _series = (Excel.Series) iChart.SeriesCollection( _i );

					XmlElement _xml = iDocument.CreateElement( "Series" );

					XmlAttribute _AT = iDocument.CreateAttribute( "Name" );
					_AT.Value = _series.Name;
					_xml.Attributes.Append( _AT );

					// The series formula goes into a CDATA section, so ampersands or angle
					// brackets in sheet names need no escaping. One "Series" element is written
					// per series, in chart order.
					XmlCDataSection _CDATA = iDocument.CreateCDataSection( _series.Formula );
					_xml.AppendChild( _CDATA );

					_chart.AppendChild( _xml );
				}
			}

			// Category names come only from the primary category axis. Each entry of its
			// CategoryNames array becomes one "Category" element holding that value's ToString
			// text. A null axis or a null array leaves the categories out.
			Excel.Axis _categoryAxes = (Excel.Axis) iChart.Axes( Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary );
			if (_categoryAxes != null)
			{
				// The result is cast to Array so it can be enumerated. A foreach over a .NET array
				// visits every element whatever the array's lower bound, including the 1-based
				// arrays COM can return.
				Array _array = (Array) _categoryAxes.CategoryNames;
				if (_array != null)
				{
					foreach (object _o in _array)
					{
						XmlElement _xml = iDocument.CreateElement( "Category" );

						XmlAttribute _AT = iDocument.CreateAttribute( "Name" );
						_AT.Value = _o.ToString();
						_xml.Attributes.Append( _AT );
	
						_chart.AppendChild( _xml );
					}
				}
			}

			// The DataRange grid mirrors iChartRange row by row. A range of 2 rows by 3 columns
			// yields two "Row" elements, each holding three "Cell" elements in the order of
			// Cells[row, col], with both indexes starting at 1.
			XmlElement _data = iDocument.CreateElement( "DataRange" );

			for (int _row = 1; _row <= iChartRange.Rows.Count; _row++)
			{
				XmlElement _xmlRow = iDocument.CreateElement( "Row" );

				for (int _col = 1; _col <= iChartRange.Columns.Count; _col++)
				{
					XmlElement _xmlCell = iDocument.CreateElement( "Cell" );

					// FormulaLocal gives the cell's formula in the user's language and separators,
					// or the cell's constant when it holds no formula. A null cell or value writes
					// an empty CDATA section, so every row keeps the same number of cells.
					Excel.Range _cell = (Excel.Range) iChartRange.Cells[_row, _col];
					string _formula = "";
					if (_cell != null && _cell.FormulaLocal != null)
					{
						_formula = _cell.FormulaLocal.ToString();
					}
					XmlCDataSection _CDATA = iDocument.CreateCDataSection( _formula );

					_xmlCell.AppendChild( _CDATA );
					_xmlRow.AppendChild( _xmlCell );
				}

				_data.AppendChild( _xmlRow );
			}

			// The data grid is appended last, so the children appear in the order: Series
			// elements, then Category elements, then DataRange.
			_chart.AppendChild( _data );

			return _chart;
		}

		//------------------------------------------------------------------------------
		public XmlElement GetFullXml( XmlDocument cDocument, Excel.Chart iChart )
		{
			// Copies each chart-level property into a string attribute of a new "Chart" element,
			// and returns the element unattached. Each property sits in its own try block, so a
			// property that throws only loses its own attribute instead of ending the whole
			// export. Series follow in a "SeriesCollection" child and axes in an "Axes" child.
			XmlElement _chart = cDocument.CreateElement( "Chart" );
			// _atrib is reused for every property. If reading a value throws after
			// CreateAttribute, the new attribute is never appended, so no empty attribute is left
			// on the element.
			XmlAttribute _atrib = null;

			try
			{
				_atrib = cDocument.CreateAttribute( "AutoScaling" );
				// Values are formatted through ToString under the current culture. Doubles, however,
				// are written with the invariant culture so that the reader's en-US parse accepts them.
				_atrib.Value = iChart.AutoScaling.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				// Passing false selects the read rules in HandleExceptions. COM and argument
				// exceptions are logged and the export continues with the next property. Any other
				// exception type is handed to CoNestedException.ThrowNestedException.
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "BarShape" );
				// Enum-typed properties such as BarShape are written as member names that
				// Enum.Parse reads back. Should Excel return a value that has no name in the enum,
				// ToString writes its number instead, and Enum.Parse accepts that number as well.
				_atrib.Value = iChart.BarShape.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ChartStyle" );
				// ChartStyle is a plain integer written with the current culture. Integers are
				// formatted without a decimal separator, and the reader parses this one under
				// en-US with Convert.ToInt32.
				_atrib.Value = iChart.ChartStyle.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ChartType" );
				// ChartType is stored here at chart level and again for each series below. On
				// import the chart-level value is set first and each series' value later, so
				// per-series types are applied last.
				_atrib.Value = iChart.ChartType.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "DepthPercent" );
				// DepthPercent, Elevation, GapDepth, HeightPercent, Perspective and Rotation are
				// written through ToString. The reader parses all six back with Convert.ToInt32.
				_atrib.Value = iChart.DepthPercent.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "DisplayBlanksAs" );
				_atrib.Value = iChart.DisplayBlanksAs.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Elevation" );
				_atrib.Value = iChart.Elevation.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "GapDepth" );
				_atrib.Value = iChart.GapDepth.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "HasDataTable" );
				// Booleans are written as "True" or "False". Convert.ToBoolean accepts both back
				// in any letter case.
				_atrib.Value = iChart.HasDataTable.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "HasLegend" );
				_atrib.Value = iChart.HasLegend.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "HasPivotFields" );
				_atrib.Value = iChart.HasPivotFields.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "HasTitle" );
				_atrib.Value = iChart.HasTitle.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "HeightPercent" );
				_atrib.Value = iChart.HeightPercent.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Name" );
				// Name is already a string, so ToString returns it unchanged. A null name would
				// raise a NullReferenceException, which the read rules in HandleExceptions do not
				// log but hand on.
				_atrib.Value = iChart.Name.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "OnDoubleClick" );
				// OnDoubleClick, OnSheetActivate and OnSheetDeactivate hold macro names as
				// strings. An empty value writes an empty attribute, and the reader assigns that
				// empty string back unchanged.
				_atrib.Value = iChart.OnDoubleClick.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "OnSheetActivate" );
				_atrib.Value = iChart.OnSheetActivate.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "OnSheetDeactivate" );
				_atrib.Value = iChart.OnSheetDeactivate.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Perspective" );
				_atrib.Value = iChart.Perspective.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "PlotBy" );
				_atrib.Value = iChart.PlotBy.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "PlotVisibleOnly" );
				_atrib.Value = iChart.PlotVisibleOnly.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ProtectData" );
				// The four Protect flags are written one after another as booleans. The reader
				// sets them in the same order.
				_atrib.Value = iChart.ProtectData.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ProtectFormatting" );
				_atrib.Value = iChart.ProtectFormatting.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute("ProtectGoalSeek");
				_atrib.Value = iChart.ProtectGoalSeek.ToString();
				_chart.Attributes.Append(_atrib);
			}
			catch (Exception _e)
			{
				this.HandleExceptions(_e, false);
			}

			try
			{
				_atrib = cDocument.CreateAttribute("ProtectSelection");
				_atrib.Value = iChart.ProtectSelection.ToString();
				_chart.Attributes.Append(_atrib);
			}
			catch (Exception _e)
			{
				this.HandleExceptions(_e, false);
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "RightAngleAxes" );
				_atrib.Value = iChart.RightAngleAxes.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Rotation" );
				_atrib.Value = iChart.Rotation.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ShowDataLabelsOverMaximum" );
				_atrib.Value = iChart.ShowDataLabelsOverMaximum.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}
			try
			{
				_atrib = cDocument.CreateAttribute( "ShowWindow" );
				_atrib.Value = iChart.ShowWindow.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "SizeWithWindow" );
				_atrib.Value = iChart.SizeWithWindow.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Visible" );
				// Visible is an XlSheetVisibility value, not a boolean, so the attribute holds a
				// member name such as xlSheetVisible. The reader parses it with Enum.Parse rather
				// than Convert.ToBoolean.
				_atrib.Value = iChart.Visible.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "WallsAndGridlines2D" );
				_atrib.Value = iChart.WallsAndGridlines2D.ToString();
				_chart.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			// COLLECTION: SERIES
			Excel.SeriesCollection _seriesCollection = (Excel.SeriesCollection) iChart.SeriesCollection( Type.Missing );

			// The "SeriesCollection" element is only created when the chart has at least one
			// series. Without it, the reader finds no such child and leaves the target chart's
			// series exactly as they are.
			if (_seriesCollection != null && _seriesCollection.Count > 0)
			{
				XmlNode _seriesNode = cDocument.CreateElement( "SeriesCollection" );

				// Series are written in enumeration order, and that order is the only link back to
				// the chart on import. The reader pairs the first "Series" child with series 1,
				// the second with series 2, and so on.
				foreach (Excel.Series _iSeries in _seriesCollection)
				{
					// E A C H    S E R I E S
					XmlNode _node = cDocument.CreateElement( "Series" );

					try
					{
						_atrib = cDocument.CreateAttribute( "ApplyPictToEnd" );
						_atrib.Value = _iSeries.ApplyPictToEnd.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "ApplyPictToFront" );
						_atrib.Value = _iSeries.ApplyPictToFront.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "ApplyPictToSides" );
						_atrib.Value = _iSeries.ApplyPictToSides.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "AxisGroup" );
						// A series' AxisGroup is written as xlPrimary or xlSecondary. The reader
						// uses the same names to move the series between axis groups.
						_atrib.Value = _iSeries.AxisGroup.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "BarShape" );
						_atrib.Value = _iSeries.BarShape.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "BubbleSizes" );
						// BubbleSizes is stored as the ToString text of whatever object Excel
						// returns. The reader assigns that string back as the new value.
						_atrib.Value = _iSeries.BubbleSizes.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "ChartType" );
						_atrib.Value = _iSeries.ChartType.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Explosion" );
						// Explosion is an integer, written and parsed back like the chart's 3-D
						// numbers.
						_atrib.Value = _iSeries.Explosion.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Formula" );
						// Here the formula is held in an attribute, unlike GetAsXml, which uses a
						// CDATA section. The XML writer escapes the quotes and ampersands that an
						// attribute value needs.
						_atrib.Value = _iSeries.Formula.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Has3DEffect" );
						_atrib.Value = _iSeries.Has3DEffect.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "HasDataLabels" );
						_atrib.Value = _iSeries.HasDataLabels.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "HasErrorBars" );
						_atrib.Value = _iSeries.HasErrorBars.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "HasLeaderLines" );
						_atrib.Value = _iSeries.HasLeaderLines.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "InvertIfNegative" );
						_atrib.Value = _iSeries.InvertIfNegative.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MarkerBackgroundColor" );
						// The color is a number written with ToString. The reader parses it back
						// with Convert.ToInt32.
						_atrib.Value = _iSeries.MarkerBackgroundColor.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}


					try
					{
						_atrib = cDocument.CreateAttribute( "MarkerBackgroundColorIndex" );
						// MarkerBackgroundColorIndex is an XlColorIndex. For an index that is not
						// a named member, for example 5, ToString writes "5", and Enum.Parse turns
						// "5" back into the same value.
						_atrib.Value = _iSeries.MarkerBackgroundColorIndex.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MarkerForegroundColor" );
						_atrib.Value = _iSeries.MarkerForegroundColor.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MarkerForegroundColorIndex" );
						_atrib.Value = _iSeries.MarkerForegroundColorIndex.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MarkerSize" );
						_atrib.Value = _iSeries.MarkerSize.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MarkerStyle" );
						_atrib.Value = _iSeries.MarkerStyle.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Name" );
						_atrib.Value = _iSeries.Name.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "PictureType" );
						_atrib.Value = _iSeries.PictureType.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "PictureUnit" );
						_atrib.Value = _iSeries.PictureUnit.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "PictureUnit2" );
						_atrib.Value = _iSeries.PictureUnit2.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "PlotOrder" );
						_atrib.Value = _iSeries.PlotOrder.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Shadow" );
						_atrib.Value = _iSeries.Shadow.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Smooth" );
						_atrib.Value = _iSeries.Smooth.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Type" );
						// Series.Type is written as a number and read back with Convert.ToInt32.
						_atrib.Value = _iSeries.Type.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						// This step appends an attribute with a name the element already carries.
						// XmlAttributeCollection.Append removes the earlier attribute of that name
						// and adds the new one at the end, so the element still holds a single
						// MarkerForegroundColor value.
						_atrib = cDocument.CreateAttribute( "MarkerForegroundColor" );
						_atrib.Value = _iSeries.MarkerForegroundColor.ToString();
						_node.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					_seriesNode.AppendChild( _node );
				}
				_chart.AppendChild( _seriesNode );
			}


			// COLLECTION: AXIS
			Excel.Axes _primaryAxes = (Excel.Axes) iChart.Axes( Type.Missing, Excel.XlAxisGroup.xlPrimary ),
						_secondaryAxes = (Excel.Axes) iChart.Axes( Type.Missing, Excel.XlAxisGroup.xlSecondary );

			// The "Axes" element is only written when either group holds at least one axis. Both
			// groups are then passed to GetAxes, which skips a null collection, so primary axes
			// come before secondary ones in the XML.
			if ((_primaryAxes != null && _primaryAxes.Count > 0) || (_secondaryAxes != null && _secondaryAxes.Count > 0))
			{
				XmlNode _axesNode = cDocument.CreateElement( "Axes" );

				this.GetAxes( cDocument, _primaryAxes, _axesNode );
				this.GetAxes( cDocument, _secondaryAxes, _axesNode );

				_chart.AppendChild( _axesNode );
			}

			return _chart;
		}
		
		//------------------------------------------------------------------------------
		public void SetChartPropertiesFromXml( XmlElement iChartElement, Excel.Chart cChart )
		{
			// Applies an element of the shape GetFullXml writes onto cChart: chart attributes
			// first, then series, then axes. A missing attribute leaves its property untouched. A
			// value that fails to parse, or that Excel rejects, is logged through HandleExceptions
			// with true, and the next property is tried, so partial success is normal.
			System.Globalization.CultureInfo _cultInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );

			XmlAttribute _atrib = null;
			
			try
			{
				_atrib = iChartElement.Attributes["AutoScaling"];
				if (_atrib != null)
				{
					// Text other than "True" or "False" makes Convert.ToBoolean throw a
					// FormatException. It is logged, and the chart keeps its current setting.
					cChart.AutoScaling = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["BarShape"];
				if (_atrib != null)
				{
					// Enum.Parse here is case-sensitive and accepts either a member name or a
					// number. An unknown name throws an ArgumentException, which is logged like
					// any other failed assignment.
					cChart.BarShape = (Excel.XlBarShape) Enum.Parse( typeof(Excel.XlBarShape), _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ChartStyle"];
				if (_atrib != null)
				{
					// The text is parsed under en-US. A value Excel does not accept raises an
					// exception, which is logged and leaves the style as it was.
					cChart.ChartStyle = Convert.ToInt32( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ChartType"];
				if (_atrib != null)
				{
					// The chart-wide type is applied before the series loop, so each series' own
					// ChartType attribute, set later, is the last value written to that series.
					cChart.ChartType = (Excel.XlChartType) Enum.Parse( typeof(Excel.XlChartType), _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["DepthPercent"];
				if (_atrib != null)
				{
					cChart.DepthPercent = Convert.ToInt32( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["DisplayBlanksAs"];
				if (_atrib != null)
				{
					cChart.DisplayBlanksAs = (Excel.XlDisplayBlanksAs) Enum.Parse( typeof(Excel.XlDisplayBlanksAs), _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["Elevation"];
				if (_atrib != null)
				{
					cChart.Elevation = Convert.ToInt32( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["GapDepth"];
				if (_atrib != null)
				{
					cChart.GapDepth = Convert.ToInt32( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["HasDataTable"];
				if (_atrib != null)
				{
					cChart.HasDataTable = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["HasLegend"];
				if (_atrib != null)
				{
					cChart.HasLegend = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["HasTitle"];
				if (_atrib != null)
				{
					cChart.HasTitle = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["HeightPercent"];
				if (_atrib != null)
				{
					cChart.HeightPercent = Convert.ToInt32( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["OnDoubleClick"];
				if (_atrib != null)
				{
					// Macro-name properties take the attribute text as it is, with no parsing, so
					// an empty attribute sets an empty string.
					cChart.OnDoubleClick = _atrib.Value;
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["OnSheetActivate"];
				if (_atrib != null)
				{
					cChart.OnSheetActivate = _atrib.Value;
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["OnSheetDeactivate"];
				if (_atrib != null)
				{
					cChart.OnSheetDeactivate = _atrib.Value;
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["Perspective"];
				if (_atrib != null)
				{
					cChart.Perspective = Convert.ToInt32( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["PlotBy"];
				if (_atrib != null)
				{
					// PlotBy is parsed from an XlRowCol member name such as xlRows or xlColumns.
					cChart.PlotBy = (Excel.XlRowCol) Enum.Parse( typeof(Excel.XlRowCol), _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ProtectData"];
				if (_atrib != null)
				{
					cChart.ProtectData = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ProtectFormatting"];
				if (_atrib != null)
				{
					cChart.ProtectFormatting = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ProtectGoalSeek"];
				if (_atrib != null)
				{
					cChart.ProtectGoalSeek = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ProtectSelection"];
				if (_atrib != null)
				{
					cChart.ProtectSelection = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["RightAngleAxes"];
				if (_atrib != null)
				{
					cChart.RightAngleAxes = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["Rotation"];
				if (_atrib != null)
				{
					cChart.Rotation = Convert.ToInt32( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ShowDataLabelsOverMaximum"];
				if (_atrib != null)
				{
					cChart.ShowDataLabelsOverMaximum = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["ShowWindow"];
				if (_atrib != null)
				{
					cChart.ShowWindow = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["SizeWithWindow"];
				if (_atrib != null)
				{
					cChart.SizeWithWindow = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["Visible"];
				if (_atrib != null)
				{
					// Parsed from an XlSheetVisibility name such as xlSheetHidden, not from a
					// boolean.
					cChart.Visible = (Excel.XlSheetVisibility) Enum.Parse( typeof(Excel.XlSheetVisibility), _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			try
			{
				_atrib = iChartElement.Attributes["WallsAndGridlines2D"];
				if (_atrib != null)
				{
					cChart.WallsAndGridlines2D = Convert.ToBoolean( _atrib.Value );
				}
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, true );
			}

			// SERIES
			XmlNode _parentNode = iChartElement;

			// GetChildNodeByName looks for the "SeriesCollection" child. When it is absent, the
			// whole series section is skipped and the target chart's series stay as they are.
			XmlNode _seriesNode = this.GetChildNodeByName( _parentNode, "SeriesCollection" );
			if (_seriesNode != null && _seriesNode.ChildNodes != null)
			{
				Excel.SeriesCollection _seriesCollection = (Excel.SeriesCollection) cChart.SeriesCollection( Type.Missing );

				// Before any series property is set, the chart's series count is made equal to the
				// number of XML children. ChildNodes counts every kind of child node, so the match
				// relies on the element holding only the Series elements GetFullXml writes.
				if (_seriesCollection.Count > _seriesNode.ChildNodes.Count)
				{
					// Extra series are deleted from the highest index down, so the lower indexes
					// stay valid. With 5 series and 3 XML children, items 5 and 4 are deleted and
					// the loop stops at 3.
					for (int _c = _seriesCollection.Count; _c > _seriesNode.ChildNodes.Count; _c--)
					{
						_seriesCollection.Item( _c ).Delete();
					}
				}

				if (_seriesCollection.Count < _seriesNode.ChildNodes.Count)
				{
					// Missing series are added with NewSeries. With 1 series and 3 children, _c
					// runs through 1 and 2, adding two series for a total of 3. The new series get
					// their Formula and Name from the XML below.
					for (int _c = _seriesCollection.Count; _c < _seriesNode.ChildNodes.Count; _c++)
					{
						_seriesCollection.NewSeries();
					}
				}

						// for each series
				int _series = 1;
				// _series counts 1, 2, 3… alongside the XML children, pairing each child with the
				// series at the same position.
				foreach (XmlNode _node in _seriesNode.ChildNodes)
				{
					// Item receives the value before the increment, so the first child uses series
					// 1, and _series then holds 2 for the next child.
					Excel.Series _iSeries = _seriesCollection.Item( _series++ );

					try
					{
						_atrib = _node.Attributes["ApplyPictToEnd"];
						if (_atrib != null)
						{
							_iSeries.ApplyPictToEnd = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["ApplyPictToFront"];
						if (_atrib != null)
						{
							_iSeries.ApplyPictToFront = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["ApplyPictToSides"];
						if (_atrib != null)
						{
							_iSeries.ApplyPictToSides = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["AxisGroup"];
						if (_atrib != null)
						{
							// The axis collections are fetched at the start of the axes section,
							// after this assignment, so they already reflect the groups set here.
							_iSeries.AxisGroup = (Excel.XlAxisGroup) Enum.Parse( typeof(Excel.XlAxisGroup), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["BarShape"];
						if (_atrib != null)
						{
							_iSeries.BarShape = (Excel.XlBarShape) Enum.Parse( typeof(Excel.XlBarShape), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["BubbleSizes"];
						if (_atrib != null)
						{
							// BubbleSizes receives the stored text directly, as the object value
							// Excel is given.
							_iSeries.BubbleSizes = _atrib.Value;
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["ChartType"];
						if (_atrib != null)
						{
							_iSeries.ChartType = (Excel.XlChartType) Enum.Parse( typeof(Excel.XlChartType), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["Explosion"];
						if (_atrib != null)
						{
							// Explosion and Formula report failures with false, which selects the
							// read rules. COM and argument exceptions are logged, but any other
							// type is handed to CoNestedException.ThrowNestedException. A
							// FormatException or OverflowException from Convert.ToInt32 falls in
							// that second group, since neither derives from ArgumentException.
							_iSeries.Explosion = Convert.ToInt32( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = _node.Attributes["Formula"];
						if (_atrib != null)
						{
							// The raw formula string from GetFullXml is assigned as it stands. It
							// is set before Name, so the Name step further down is the last to
							// touch the series name.
							_iSeries.Formula = _atrib.Value;
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = _node.Attributes["Has3DEffect"];
						if (_atrib != null)
						{
							_iSeries.Has3DEffect = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["HasDataLabels"];
						if (_atrib != null)
						{
							_iSeries.HasDataLabels = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["HasErrorBars"];
						if (_atrib != null)
						{
							_iSeries.HasErrorBars = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["HasLeaderLines"];
						if (_atrib != null)
						{
							_iSeries.HasLeaderLines = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["InvertIfNegative"];
						if (_atrib != null)
						{
							_iSeries.InvertIfNegative = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["MarkerBackgroundColor"];
						if (_atrib != null)
						{
							_iSeries.MarkerBackgroundColor = Convert.ToInt32( _atrib.Value );
						}
					}
					catch (Exception _e)
					{ this.HandleExceptions( _e, true ); }

					try
					{
						_atrib = _node.Attributes["MarkerBackgroundColorIndex"];
						if (_atrib != null)
						{
							// Accepts either a member name or the number that GetFullXml writes
							// for an unnamed index, such as "5".
							_iSeries.MarkerBackgroundColorIndex = (Excel.XlColorIndex) Enum.Parse( typeof(Excel.XlColorIndex), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["MarkerForegroundColor"];
						if (_atrib != null)
						{
							_iSeries.MarkerForegroundColor = Convert.ToInt32( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["MarkerForegroundColorIndex"];
						if (_atrib != null)
						{
							_iSeries.MarkerForegroundColorIndex = (Excel.XlColorIndex) Enum.Parse( typeof(Excel.XlColorIndex), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["MarkerSize"];
						if (_atrib != null)
						{
							_iSeries.MarkerSize = Convert.ToInt32( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["MarkerStyle"];
						if (_atrib != null)
						{
							_iSeries.MarkerStyle = (Excel.XlMarkerStyle) Enum.Parse( typeof(Excel.XlMarkerStyle), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["Name"];
						if (_atrib != null)
						{
							_iSeries.Name = _atrib.Value;
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["PictureType"];
						if (_atrib != null)
						{
							_iSeries.PictureType = (Excel.XlChartPictureType) Enum.Parse( typeof(Excel.XlChartPictureType), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					// Here the attribute lookup sits outside the try block and only the conversion
					// and assignment are guarded. Looking up an attribute by name returns null
					// when it is missing, so the null check still covers an absent attribute.
					_atrib = _node.Attributes["PictureUnit"];
					if (_atrib != null)
					{
						try
						{
							_iSeries.PictureUnit = Convert.ToInt32( _atrib.Value );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}
					}

					_atrib = _node.Attributes["PictureUnit2"];
					if (_atrib != null)
					{
						try
						{
							_iSeries.PictureUnit2 = Convert.ToDouble( _atrib.Value );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}
					}
					
					try
					{
						_atrib = _node.Attributes["PlotOrder"];
						if (_atrib != null)
						{
							_iSeries.PlotOrder = Convert.ToInt32( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["Shadow"];
						if (_atrib != null)
						{
							_iSeries.Shadow = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["Smooth"];
						if (_atrib != null)
						{
							_iSeries.Smooth = Convert.ToBoolean( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _node.Attributes["Type"];
						if (_atrib != null)
						{
							_iSeries.Type = Convert.ToInt32( _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}
				}
			}

			// AXIS
			XmlNode _axesNode = this.GetChildNodeByName( _parentNode, "Axes" );
			// Each "Axis" child is matched to a chart axis by its AxisGroup and Type attributes.
			// Unlike series, the order of the axis elements does not matter.
			if (_axesNode != null && _axesNode.ChildNodes != null)
			{
				// Both axis collections are fetched once, before the loop, and reused for every
				// axis element.
				Excel.Axes _primaryAxes = (Excel.Axes) cChart.Axes( Type.Missing, Excel.XlAxisGroup.xlPrimary ),
							_secondaryAxes = (Excel.Axes) cChart.Axes( Type.Missing, Excel.XlAxisGroup.xlSecondary );

				// for each axis
				foreach (XmlNode _axisNode in _axesNode.ChildNodes)
				{
					Excel.Axis _iAxis = null;
					// These nullable holders stay null when an attribute is missing or fails to
					// parse. That later makes the lookup leave _iAxis null.
					Excel.XlAxisGroup? _axisGroup = null;
					Excel.XlAxisType? _axisType = null;

					try
					{
						_atrib = _axisNode.Attributes["AxisGroup"];
						if (_atrib != null)
						{
							_axisGroup = (Excel.XlAxisGroup) Enum.Parse( typeof(Excel.XlAxisGroup), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						_atrib = _axisNode.Attributes["Type"];
						if (_atrib != null)
						{
							_axisType = (Excel.XlAxisType) Enum.Parse( typeof(Excel.XlAxisType), _atrib.Value );
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					try
					{
						if (_axisType != null)
						{
							// A null _axisGroup compares unequal to both members, so with the
							// group missing neither branch runs and _iAxis stays null. A missing
							// type skips the lookup entirely. For example, AxisGroup="xlSecondary"
							// with Type="xlValue" selects the secondary value axis from
							// _secondaryAxes.
							if (_axisGroup == Excel.XlAxisGroup.xlPrimary)
							{
								_iAxis = (Excel.Axis) _primaryAxes.Item( _axisType.Value, _axisGroup.Value );
							}

							if (_axisGroup == Excel.XlAxisGroup.xlSecondary)
							{
								_iAxis = (Excel.Axis) _secondaryAxes.Item( _axisType.Value, _axisGroup.Value );
							}
						}
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, true );
					}

					if (_iAxis != null)
					{
						try
						{
							_atrib = _axisNode.Attributes["AxisBetweenCategories"];
							if (_atrib != null)
							{
								_iAxis.AxisBetweenCategories = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["BaseUnit"];
							if (_atrib != null)
							{
								_iAxis.BaseUnit = (Excel.XlTimeUnit) Enum.Parse( typeof(Excel.XlTimeUnit), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["BaseUnitIsAuto"];
							if (_atrib != null)
							{
								_iAxis.BaseUnitIsAuto = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["CategoryNames"];
							if (_atrib != null)
							{
								// CategoryNames receives the stored attribute text as its new
								// value.
								_iAxis.CategoryNames = _atrib.Value;
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["CategoryType"];
							if (_atrib != null)
							{
								_iAxis.CategoryType = (Excel.XlCategoryType) Enum.Parse( typeof(Excel.XlCategoryType), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["Crosses"];
							if (_atrib != null)
							{
								_iAxis.Crosses = (Excel.XlAxisCrosses) Enum.Parse( typeof(Excel.XlAxisCrosses), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["CrossesAt"];
							if (_atrib != null)
							{
								// CrossesAt and the other double-valued axis settings are parsed
								// under en-US, matching the invariant formatting GetAxes uses for
								// them.
								_iAxis.CrossesAt = Convert.ToDouble( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["DisplayUnit"];
							if (_atrib != null)
							{
								_iAxis.DisplayUnit = (Excel.XlDisplayUnit) Enum.Parse( typeof(Excel.XlDisplayUnit), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["DisplayUnitCustom"];
							if (_atrib != null)
							{
								_iAxis.DisplayUnitCustom = Convert.ToDouble( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["HasDisplayUnitLabel"];
							if (_atrib != null)
							{
								_iAxis.HasDisplayUnitLabel = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["HasMajorGridlines"];
							if (_atrib != null)
							{
								_iAxis.HasMajorGridlines = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["HasMinorGridlines"];
							if (_atrib != null)
							{
								_iAxis.HasMinorGridlines = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["HasTitle"];
							if (_atrib != null)
							{
								_iAxis.HasTitle = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["LogBase"];
							if (_atrib != null)
							{
								_iAxis.LogBase = Convert.ToDouble( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MajorTickMark"];
							if (_atrib != null)
							{
								_iAxis.MajorTickMark = (Excel.XlTickMark) Enum.Parse( typeof(Excel.XlTickMark), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MajorUnit"];
							if (_atrib != null)
							{
								// MajorUnit is set before MajorUnitIsAuto, so the stored flag is
								// applied last and decides the final state of the unit.
								_iAxis.MajorUnit = Convert.ToDouble( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MajorUnitIsAuto"];
							if (_atrib != null)
							{
								_iAxis.MajorUnitIsAuto = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MajorUnitScale"];
							if (_atrib != null)
							{
								_iAxis.MajorUnitScale = (Excel.XlTimeUnit) Enum.Parse( typeof(Excel.XlTimeUnit), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MaximumScale"];
							if (_atrib != null)
							{
								// The same order holds for the scale limits: MaximumScale, then
								// MaximumScaleIsAuto, then MinimumScale, then MinimumScaleIsAuto.
								// Each IsAuto flag is applied after its value.
								_iAxis.MaximumScale = Convert.ToDouble( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MaximumScaleIsAuto"];
							if (_atrib != null)
							{
								_iAxis.MaximumScaleIsAuto = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MinimumScale"];
							if (_atrib != null)
							{
								_iAxis.MinimumScale = Convert.ToDouble( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MinimumScaleIsAuto"];
							if (_atrib != null)
							{
								_iAxis.MinimumScaleIsAuto = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MinorTickMark"];
							if (_atrib != null)
							{
								_iAxis.MinorTickMark = (Excel.XlTickMark) Enum.Parse( typeof(Excel.XlTickMark), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MinorUnit"];
							if (_atrib != null)
							{
								_iAxis.MinorUnit = Convert.ToDouble( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MinorUnitIsAuto"];
							if (_atrib != null)
							{
								_iAxis.MinorUnitIsAuto = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["MinorUnitScale"];
							if (_atrib != null)
							{
								_iAxis.MinorUnitScale = (Excel.XlTimeUnit) Enum.Parse( typeof(Excel.XlTimeUnit), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["ReversePlotOrder"];
							if (_atrib != null)
							{
								_iAxis.ReversePlotOrder = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["ScaleType"];
							if (_atrib != null)
							{
								_iAxis.ScaleType = (Excel.XlScaleType) Enum.Parse( typeof(Excel.XlScaleType), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["TickLabelPosition"];
							if (_atrib != null)
							{
								_iAxis.TickLabelPosition = (Excel.XlTickLabelPosition) Enum.Parse( typeof(Excel.XlTickLabelPosition), _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["TickLabelSpacingIsAuto"];
							if (_atrib != null)
							{
								_iAxis.TickLabelSpacingIsAuto = Convert.ToBoolean( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}

						try
						{
							_atrib = _axisNode.Attributes["TickMarkSpacing"];
							if (_atrib != null)
							{
								_iAxis.TickMarkSpacing = Convert.ToInt32( _atrib.Value );
							}
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, true );
						}
					}
					else
					{
						try
						{
							// The element's "Name" attribute supplies the log text. When that
							// attribute is missing, the indexer returns null, reading Value
							// throws, and the catch logs a generic message instead. Elements
							// written by GetAxes carry no Name attribute, so they take that path.
							CoLogger.Write( "Axis " + _axisNode.Attributes["Name"].Value + " not found", CoLogger.Severity.Information, null );
						}
						catch
						{
							CoLogger.Write( "Axis ??? not found", CoLogger.Severity.Information, null );
						}
					}
				}
			}
			
			// Restores the culture saved in _cultInfo, so code running after this call formats and
			// parses numbers with the caller's culture again.
			System.Threading.Thread.CurrentThread.CurrentCulture = _cultInfo;
		}
		
		//------------------------------------------------------------------------------
		private void GetDataLabel( XmlDocument cDocument, XmlNode cParentNode, Excel.DataLabel iLabel )
		{
			// Appends a "DataLabel" element describing iLabel to cParentNode, writing each label
			// property as an attribute under the same read rules as GetFullXml. Unlike the other
			// writers, it attaches the element itself and returns nothing.
			XmlNode _labelNode = cDocument.CreateElement( "DataLabel" );

			XmlAttribute _atrib = null;

			try
			{
				_atrib = cDocument.CreateAttribute( "AutoScaleFont" );
				_atrib.Value = iLabel.AutoScaleFont.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "AutoText" );
				_atrib.Value = iLabel.AutoText.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Caption" );
				_atrib.Value = iLabel.Caption.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "HorizontalAlignment" );
				_atrib.Value = iLabel.HorizontalAlignment.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Left" );
				// Left and Top are written with the current culture, not the invariant one used
				// for axis doubles, so their decimal separator follows the user's settings.
				_atrib.Value = iLabel.Left.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "NumberFormat" );
				_atrib.Value = iLabel.NumberFormat.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "NumberFormatLinked" );
				_atrib.Value = iLabel.NumberFormatLinked.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Orientation" );
				_atrib.Value = iLabel.Orientation.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Position" );
				_atrib.Value = iLabel.Position.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ReadingOrder" );
				_atrib.Value = iLabel.ReadingOrder.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Separator" );
				// Separator is an object, and its ToString text is what gets stored.
				_atrib.Value = iLabel.Separator.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Shadow" );
				_atrib.Value = iLabel.Shadow.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ShowBubbleSize" );
				_atrib.Value = iLabel.ShowBubbleSize.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ShowCategoryName" );
				_atrib.Value = iLabel.ShowCategoryName.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ShowLegendKey" );
				_atrib.Value = iLabel.ShowLegendKey.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ShowPercentage" );
				_atrib.Value = iLabel.ShowPercentage.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ShowSeriesName" );
				_atrib.Value = iLabel.ShowSeriesName.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "ShowValue" );
				_atrib.Value = iLabel.ShowValue.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Text" );
				_atrib.Value = iLabel.Text.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Top" );
				_atrib.Value = iLabel.Top.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "Type" );
				_atrib.Value = iLabel.Type.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			try
			{
				_atrib = cDocument.CreateAttribute( "VerticalAlignment" );
				_atrib.Value = iLabel.VerticalAlignment.ToString();
				_labelNode.Attributes.Append( _atrib );
			}
			catch (Exception _e)
			{
				this.HandleExceptions( _e, false );
			}

			cParentNode.AppendChild( _labelNode );
		}

		//------------------------------------------------------------------------------
		private void HandleExceptions( Exception ex, bool iWrite )
		{
			// iWrite selects one of two rule sets. When reading (false), COMException and
			// ArgumentException are logged as Information with a reading message, and anything
			// else goes to CoNestedException.ThrowNestedException. When writing (true), every
			// exception is logged with a setting message and nothing is passed on. So a
			// FormatException in an ordinary import step is logged, while the same exception in
			// the Explosion step is handed on.
			if (iWrite == false)
			{
				// ArgumentException also covers ArgumentNullException and
				// ArgumentOutOfRangeException, since both derive from it.
				if ((ex is System.Runtime.InteropServices.COMException) || (ex is ArgumentException))
				{
					CoLogger.Write( "Error while reading chart property.", ex, CoLogger.Severity.Information, null, false );
				}
				else
				{
					CoNestedException.ThrowNestedException( ex );
				}
			}
			else
			{
				CoLogger.Write( "Error while setting chart property.", ex, CoLogger.Severity.Information, null, false );
			}
		}

		//------------------------------------------------------------------------------
		private XmlAttribute GetAxes( XmlDocument cDocument, Excel.Axes lAxes, XmlNode cAxesNode )
		{
			// Appends one "Axis" element per axis in lAxes to cAxesNode, with the axis properties
			// as attributes and a "TickLabels" child. A null collection adds nothing. The returned
			// value is the last attribute object created, or null when lAxes is null or empty.
			XmlAttribute _atrib = null;

			if (lAxes != null)
			{
				foreach (Excel.Axis _iAxis in lAxes)
				{
					XmlNode _axisNode = cDocument.CreateElement( "Axis" );

					try
					{
						_atrib = cDocument.CreateAttribute( "AxisGroup" );
						// AxisGroup and Type are the two attributes the reader needs to find the
						// axis again. Without either one, the element is skipped on import and
						// logged as not found.
						_atrib.Value = _iAxis.AxisGroup.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "AxisBetweenCategories" );
						_atrib.Value = _iAxis.AxisBetweenCategories.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "BaseUnit" );
						_atrib.Value = _iAxis.BaseUnit.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "CategoryNames" );
						_atrib.Value = _iAxis.CategoryNames.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "CategoryType" );
						_atrib.Value = _iAxis.CategoryType.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "Crosses" );
						_atrib.Value = _iAxis.Crosses.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "CrossesAt" );
						// Invariant formatting writes 1000.5 as "1000.5", with no group separator
						// and a dot for decimals, under any user culture.
						_atrib.Value = _iAxis.CrossesAt.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "DisplayUnit" );
						_atrib.Value = _iAxis.DisplayUnit.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "DisplayUnitCustom" );
						_atrib.Value = _iAxis.DisplayUnitCustom.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "HasDisplayUnitLabel" );
						_atrib.Value = _iAxis.HasDisplayUnitLabel.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "HasMajorGridlines" );
						_atrib.Value = _iAxis.HasMajorGridlines.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "HasMinorGridlines" );
						_atrib.Value = _iAxis.HasMinorGridlines.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "HasTitle" );
						_atrib.Value = _iAxis.HasTitle.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "LogBase" );
						_atrib.Value = _iAxis.LogBase.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MajorTickMark" );
						_atrib.Value = _iAxis.MajorTickMark.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MajorUnit" );
						_atrib.Value = _iAxis.MajorUnit.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MajorUnitIsAuto" );
						_atrib.Value = _iAxis.MajorUnitIsAuto.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MajorUnitScale" );
						_atrib.Value = _iAxis.MajorUnitScale.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "MaximumScale" );
						_atrib.Value = _iAxis.MaximumScale.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "MaximumScaleIsAuto" );
						_atrib.Value = _iAxis.MaximumScaleIsAuto.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "MinimumScale" );
						_atrib.Value = _iAxis.MinimumScale.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "MinimumScaleIsAuto" );
						_atrib.Value = _iAxis.MinimumScaleIsAuto.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						// The order of attributes within the element does not matter. The reader
						// looks each one up by name and applies them in its own fixed order.
						_atrib = cDocument.CreateAttribute( "MinorUnitIsAuto" );
						_atrib.Value = _iAxis.MinorUnitIsAuto.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "MinorUnit" );
						_atrib.Value = _iAxis.MinorUnit.ToString( System.Globalization.CultureInfo.InvariantCulture );
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "ReversePlotOrder" );
						_atrib.Value = _iAxis.ReversePlotOrder.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}

					try
					{
						_atrib = cDocument.CreateAttribute( "ScaleType" );
						_atrib.Value = _iAxis.ScaleType.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "TickLabelPosition" );
						_atrib.Value = _iAxis.TickLabelPosition.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "TickLabelSpacing" );
						_atrib.Value = _iAxis.TickLabelSpacing.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "TickLabelSpacingIsAuto" );
						_atrib.Value = _iAxis.TickLabelSpacingIsAuto.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "TickMarkSpacing" );
						_atrib.Value = _iAxis.TickMarkSpacing.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					try
					{
						_atrib = cDocument.CreateAttribute( "Type" );
						// Type is written as an XlAxisType member name, such as xlCategory or
						// xlValue, which the reader parses to pick the axis.
						_atrib.Value = _iAxis.Type.ToString();
						_axisNode.Attributes.Append( _atrib );
					}
					catch (Exception _e)
					{
						this.HandleExceptions( _e, false );
					}
					// GET SUB_NODE: Tick Labels

					Excel.TickLabels _tickLabels = _iAxis.TickLabels;
					// TickLabels is read outside any try block. When it is null, no TickLabels
					// element is added. When present, the child is written after all axis
					// attributes, inside the Axis element.
					if (_tickLabels != null)
					{
						XmlNode _tickLabelsNode = cDocument.CreateElement( "TickLabels" );
						try
						{
							_atrib = cDocument.CreateAttribute( "Alignment" );
							_atrib.Value = _tickLabels.Alignment.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						try
						{
							_atrib = cDocument.CreateAttribute( "AutoScaleFont" );
							_atrib.Value = _tickLabels.AutoScaleFont.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						try
						{
							_atrib = cDocument.CreateAttribute( "MultiLevel" );
							_atrib.Value = _tickLabels.MultiLevel.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						try
						{
							_atrib = cDocument.CreateAttribute( "NumberFormat" );
							_atrib.Value = _tickLabels.NumberFormat.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						try
						{
							_atrib = cDocument.CreateAttribute( "NumberFormatLinked" );
							_atrib.Value = _tickLabels.NumberFormatLinked.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						try
						{
							_atrib = cDocument.CreateAttribute( "Offset" );
							_atrib.Value = _tickLabels.Offset.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						try
						{
							_atrib = cDocument.CreateAttribute( "Orientation" );
							_atrib.Value = _tickLabels.Orientation.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						try
						{
							_atrib = cDocument.CreateAttribute( "ReadingOrder" );
							_atrib.Value = _tickLabels.ReadingOrder.ToString();
							_tickLabelsNode.Attributes.Append( _atrib );
						}
						catch (Exception _e)
						{
							this.HandleExceptions( _e, false );
						}
						_axisNode.AppendChild( _tickLabelsNode );
					}
					// Each axis element is appended only after all its attributes and its
					// TickLabels child are in place.
					cAxesNode.AppendChild( _axisNode );
				}
			}
			return _atrib;
		}

		//------------------------------------------------------------------------------
		private XmlNode GetChildNodeByName( XmlNode lNode, string lName )
		{
			// First tries lName as an XPath step relative to lNode, which selects the first child
			// element with that name. If that finds nothing, it scans the direct children by Name
			// and returns the first match, or null. lName must therefore be valid as an XPath
			// step; both callers pass plain element names such as "SeriesCollection" and "Axes".
			XmlNode _cNode = lNode.SelectSingleNode( lName );

			if (_cNode == null)
			{
				foreach (XmlNode _node in lNode.ChildNodes)
				{
					if (_node.Name == lName)
					{
						_cNode = _node;
						break;
					}
				}
			}
			return _cNode;
		}
	}
}
