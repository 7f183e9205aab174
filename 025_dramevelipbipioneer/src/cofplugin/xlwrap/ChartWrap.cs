/*
 * Wraps one embedded Excel chart, held as its ChartObject container and the Chart inside it,
 * behind the xl.IChart interface. Simple chart settings are read and written straight on the
 * Chart. Each of those accessors catches any exception, logs it, and on read returns a fixed
 * fallback value. Series, naming, activation and layout operations mostly run through the
 * session's CrOfficeAccessor. From Excel 2013 on, many operations use FullSeriesCollection, and
 * older versions use SeriesCollection; all series positions are 1-based. Only the single-argument
 * constructor forwards Excel's Activate and Deactivate events to subscribers, and only the
 * two-argument constructor records the owning worksheet.
 */
using DrameVel.Cof.Interfaces.Office;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.models.charts;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.Interfaces;
using xl = dramevel.ip.bi.pioneer.excel.xl;


namespace dramevel.ip.bi.pioneer.cofplugin.xlwrap
{
    public class ChartWrap : xl.IChart
    {
        /// <summary>
        /// Container of the embedded chart; Name, Copy and Delete act on this container rather than
        /// on the chart itself.
        /// </summary>
        private ChartObject _chartObject;
        /// <summary>
        /// Chart taken from _chartObject once, at construction; every property accessor and series
        /// operation reads it, so it must be assigned before any member is used.
        /// </summary>
        private Chart _chart;
        /// <summary>
        /// Set only by the two-argument constructor; instances made with the single-argument
        /// constructor, including those returned by Location, keep it null, so Parent returns null
        /// for them.
        /// </summary>
        private addins.xlwrap.WorksheetWrap _worksheet;

        /// <summary>
        /// Raised from EhChartEvents_Activate when Excel activates the chart, provided session
        /// events are not being ignored at that moment.
        /// </summary>
        public event xl.ActivateHandler ActivateEvent;

        /// <summary>
        /// Raised from EhChartEvents_DeActivate under the same conditions as ActivateEvent.
        /// </summary>
        public event xl.DeActivateHandler DeActivateEvent;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="chartObject">Represents the embedded chart object in workbook.</param>
        public ChartWrap(ChartObject chartObject)
        {
            // Field assignment and event subscription run inside the office accessor, the same
            // channel the series operations below use for their COM calls.
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                _chartObject = chartObject;
                _chart = _chartObject.Chart;

                // Each subscription has its own try, so failing to attach Activate does not stop
                // Deactivate from being attached; a failed subscription just means that event is
                // never forwarded.
                try
                {
                    ((ChartEvents_Event) _chart).Activate += new ChartEvents_ActivateEventHandler(EhChartEvents_Activate);
                }
                catch
                {
                    // ignore error
                }
                // On the interop Chart type, Activate is both a method and an event, which is why
                // the line above casts to ChartEvents_Event; Deactivate exists only as an event,
                // so it is attached directly.
                try
                {
                    _chart.Deactivate += new ChartEvents_DeactivateEventHandler(EhChartEvents_DeActivate);
                }
                catch
                {
                    // ignore error
                }
            });
        }

        /// <summary>
        /// Excel's Deactivate handler; it hands the forwarding to the session's office-event
        /// callback wrapper, with errors shown silently and the wait cursor requested.
        /// </summary>
        private void EhChartEvents_DeActivate()
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(
                delegate
                {
                    // The check runs inside the wrapper, so IgnoreEvents is read at the moment the
                    // event fires; with no subscribers, or while events are ignored, nothing is
                    // raised.
                    if (DeActivateEvent != null && !EaSession.Instance.IgnoreEvents)
                    {
                        DeActivateEvent();
                    }
                },
                CnCallbackErrorSeverity.ShowSilently, CoUseWaitCursorEnum.Yes
                );
        }

        /// <summary>
        /// Excel's Activate handler, built the same way as the Deactivate handler above: forwarding
        /// goes through the session callback wrapper with silent errors and the wait cursor.
        /// </summary>
        private void EhChartEvents_Activate()
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(
                delegate
                {
                    if (ActivateEvent != null && !EaSession.Instance.IgnoreEvents)
                    {
                        ActivateEvent();
                    }
                },
                CnCallbackErrorSeverity.ShowSilently, CoUseWaitCursorEnum.Yes
                );
        }

        /// <summary>
        /// Category label level is supported only from Excel 2013 on; older versions, a missing
        /// application object or a failing read all yield the Unsupported value.
        /// </summary>
        public CrChartCategoryLabelLevel CategoryLabelLevel
        {
            get
            {
                try
                {
                    ICofApplication officeApplication = CrCofGlobals.CofApplication;
                    // With a null application the lifted comparison of null against Office2013 is
                    // false, so the getter returns Unsupported without touching the chart.
                    return officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013 ? (CrChartCategoryLabelLevel) _chart.CategoryLabelLevel : CrChartCategoryLabelLevel.xlCategoryLabelLevelUnsuported;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property CategoryLabelLevel: " + e.Message, CoLogger.Severity.Error);
                    // Errors are logged and answered with the same Unsupported value as an old
                    // Office version, so callers cannot tell the two cases apart.
                    return CrChartCategoryLabelLevel.xlCategoryLabelLevelUnsuported;
                }
            }
            set
            {
                try
                {
                    ICofApplication officeApplication = CrCofGlobals.CofApplication;
                    // Before Excel 2013, or with no application object, the setter silently does
                    // nothing and logs nothing.
                    if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                    {
                        // The value crosses between the two enums by its underlying number, so
                        // their members must line up numerically.
                        _chart.CategoryLabelLevel = (XlCategoryLabelLevel) value;
                    }
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property CategoryLabelLevel: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Series name level follows the same version-gated pattern as CategoryLabelLevel, with its
        /// own Unsupported value as the fallback.
        /// </summary>
        public CrChartSeriesNameLevel SeriesNameLevel
        {
            get
            {
                try
                {
                    ICofApplication officeApplication = CrCofGlobals.CofApplication;
                    // A null application again makes the comparison false, so the Unsupported
                    // value is returned.
                    return officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013 ? (CrChartSeriesNameLevel) _chart.SeriesNameLevel : CrChartSeriesNameLevel.xlSeriesNameLevelAllUnsuported;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property SeriesNameLevel: " + e.Message, CoLogger.Severity.Error);
                    return CrChartSeriesNameLevel.xlSeriesNameLevelAllUnsuported;
                }
            }
            set
            {
                try
                {
                    ICofApplication officeApplication = CrCofGlobals.CofApplication;
                    // Below Excel 2013 the assignment is skipped without logging.
                    if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                    {
                        _chart.SeriesNameLevel = (XlSeriesNameLevel) value;
                    }
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property SeriesNameLevel: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Legend position; if reading fails for any reason, the failure is logged and the
        /// right-hand position is returned.
        /// </summary>
        public CrChartLegendPosition LegendPosition
        {
            get
            {
                try
                {
                    return (CrChartLegendPosition) _chart.Legend.Position;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property LegendPosition: " + e.Message, CoLogger.Severity.Error);
                    // The fallback is built from the Excel enum and cast across, so it keeps
                    // Excel's numeric value.
                    return (CrChartLegendPosition) XlLegendPosition.xlLegendPositionRight;
                }
            }
            set
            {
                try
                {
                    // The position is applied only when a legend exists; with no legend the
                    // requested value is dropped and nothing is logged.
                    if (_chart.HasLegend)
                    {
                        _chart.Legend.Position = (XlLegendPosition) value;
                    }
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property Legend.Position: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Chart style number; a failing read is logged and answered with 2.
        /// </summary>
        public int ChartStyle
        {
            get
            {
                try
                {
                    // The interop property is typed as object, so the result is unboxed to int
                    // here.
                    return (int) _chart.ChartStyle;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property ChartStyle: " + e.Message, CoLogger.Severity.Error);
                    // Fixed fallback used whenever the style cannot be read.
                    return 2;
                }
            }
            set
            {
                try
                {
                    _chart.ChartStyle = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property ChartStyle: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Chart type, cast between the Excel enum and the wrapper enum by numeric value in both
        /// directions.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.chart.CrChartType ChartType
        {
            get
            {
                try
                {
                    return (dramevel.ip.bi.pioneer.core.chart.CrChartType) _chart.ChartType;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property ChartType: " + e.Message, CoLogger.Severity.Error);
                    // A failing read reports a clustered column chart.
                    return dramevel.ip.bi.pioneer.core.chart.CrChartType.xlColumnClustered;
                }
            }
            set
            {
                try
                {
                    // An out-of-range or unsupported type makes Excel reject the assignment; that
                    // is logged and the chart keeps its old type.
                    _chart.ChartType = (XlChartType) value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property ChartType: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Chart colour scheme number, following the same log-and-fallback pattern as ChartStyle,
        /// also falling back to 2.
        /// </summary>
        public int ChartColor
        {
            get
            {
                try
                {
                    return (int) _chart.ChartColor;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property ChartColor: " + e.Message, CoLogger.Severity.Error);
                    return 2;
                }
            }
            set
            {
                try
                {
                    _chart.ChartColor = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property ChartColor: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Auto scaling flag; falls back to true when it cannot be read.
        /// </summary>
        public bool AutoScaling
        {
            get
            {
                try
                {
                    return _chart.AutoScaling;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property AutoScaling: " + e.Message, CoLogger.Severity.Error);
                    return true;
                }
            }
            set
            {
                try
                {
                    _chart.AutoScaling = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property AutoScaling: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Depth percentage; falls back to 100 when it cannot be read.
        /// </summary>
        public int DepthPercent
        {
            get
            {
                try
                {
                    return _chart.DepthPercent;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property DepthPercent: " + e.Message, CoLogger.Severity.Error);
                    return 100;
                }
            }
            set
            {
                try
                {
                    _chart.DepthPercent = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property DepthPercent: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Elevation; falls back to 15 when it cannot be read.
        /// </summary>
        public int Elevation
        {
            get
            {
                try
                {
                    return _chart.Elevation;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property Elevation: " + e.Message, CoLogger.Severity.Error);
                    return 15;
                }
            }
            set
            {
                try
                {
                    _chart.Elevation = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property Elevation: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Gap depth; falls back to 150 when it cannot be read.
        /// </summary>
        public int GapDepth
        {
            get
            {
                try
                {
                    return _chart.GapDepth;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property GapDepth: " + e.Message, CoLogger.Severity.Error);
                    return 150;
                }
            }
            set
            {
                try
                {
                    _chart.GapDepth = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property GapDepth: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Data-table flag; falls back to false when it cannot be read.
        /// </summary>
        public bool HasDataTable
        {
            get
            {
                try
                {
                    return _chart.HasDataTable;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property HasDataTable: " + e.Message, CoLogger.Severity.Error);
                    return false;
                }
            }
            set
            {
                try
                {
                    _chart.HasDataTable = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property HasDataTable: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Legend flag; falls back to true when it cannot be read, and the LegendPosition setter
        /// depends on its current value.
        /// </summary>
        public bool HasLegend
        {
            get
            {
                try
                {
                    return _chart.HasLegend;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property HasLegend: " + e.Message, CoLogger.Severity.Error);
                    return true;
                }
            }
            set
            {
                try
                {
                    _chart.HasLegend = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property HasLegend: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Pivot-fields flag; falls back to false when it cannot be read.
        /// </summary>
        public bool HasPivotFields
        {
            get
            {
                try
                {
                    return _chart.HasPivotFields;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property HasPivotFields: " + e.Message, CoLogger.Severity.Error);
                    return false;
                }
            }
            set
            {
                try
                {
                    _chart.HasPivotFields = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property HasLegend: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Title flag; ChartTitle can only be used while it is true, which is why
        /// ConvertToWaterfallChart and GetAsXml check or set it first.
        /// </summary>
        public bool HasTitle
        {
            get
            {
                try
                {
                    return _chart.HasTitle;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property HasTitle: " + e.Message, CoLogger.Severity.Error);
                    return false;
                }
            }
            set
            {
                try
                {
                    _chart.HasTitle = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property HasTitle: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Height percentage; falls back to 100 when it cannot be read.
        /// </summary>
        public int HeightPercent
        {
            get
            {
                try
                {
                    return _chart.HeightPercent;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property HeightPercent: " + e.Message, CoLogger.Severity.Error);
                    return 100;
                }
            }
            set
            {
                try
                {
                    _chart.HeightPercent = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property HeightPercent: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Plot-visible-only flag; falls back to true when it cannot be read.
        /// </summary>
        public bool PlotVisibleOnly
        {
            get
            {
                try
                {
                    return _chart.PlotVisibleOnly;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property PlotVisibleOnly: " + e.Message, CoLogger.Severity.Error);
                    return true;
                }
            }
            set
            {
                try
                {
                    _chart.PlotVisibleOnly = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property PlotVisibleOnly: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Size-with-window flag; falls back to false when it cannot be read.
        /// </summary>
        public bool SizeWithWindow
        {
            get
            {
                try
                {
                    return _chart.SizeWithWindow;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property SizeWithWindow: " + e.Message, CoLogger.Severity.Error);
                    return false;
                }
            }
            set
            {
                try
                {
                    _chart.SizeWithWindow = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property SizeWithWindow: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// 2D walls-and-gridlines flag; falls back to false when it cannot be read.
        /// </summary>
        public bool WallsAndGridlines2D
        {
            get
            {
                try
                {
                    return _chart.WallsAndGridlines2D;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property WallsAndGridlines2D: " + e.Message, CoLogger.Severity.Error);
                    return false;
                }
            }
            set
            {
                try
                {
                    _chart.WallsAndGridlines2D = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property WallsAndGridlines2D: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Title text; when the read fails, for example on a chart without a title, the failure is
        /// logged and an empty string is returned.
        /// </summary>
        public string ChartTitle
        {
            get
            {
                try
                {
                    return _chart.ChartTitle.Text;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property ChartTitle: " + e.Message, CoLogger.Severity.Error);
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    // Setting the text does not turn HasTitle on; if the chart has no title the
                    // assignment fails and is only logged.
                    _chart.ChartTitle.Text = value;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property ChartTitle: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Name of the embedded container, read and written through the office accessor without a
        /// local try/catch, unlike the chart properties above.
        /// </summary>
        public string ChartObjectName
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn<string>(delegate()
                {
                    return _chartObject.Name;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate()
                {
                    _chartObject.Name = value;
                });
            }
        }

        /// <summary>
        /// Read-only name of the chart itself, as opposed to ChartObjectName, which names the
        /// container.
        /// </summary>
        public string Name
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn<string>(delegate()
                {
                    return _chart.Name;
                });
            }
        }

        /// <summary>
        /// Maps Excel's row/column orientation to the wrapper's two-value enum.
        /// </summary>
        public CrChartPlotByType PlotBy
        {
            get
            {
                try
                {
                    // Only xlRows maps to rows; any other value Excel reports is treated as
                    // columns.
                    return _chart.PlotBy == XlRowCol.xlRows ? CrChartPlotByType.xlRows : CrChartPlotByType.xlColumns;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot get chart property PlotBy: " + e.Message, CoLogger.Severity.Error);
                    return CrChartPlotByType.xlColumns;
                }
            }
            set
            {
                try
                {
                    // Every wrapper value other than xlRows is written as columns.
                    _chart.PlotBy = (value == CrChartPlotByType.xlRows ? XlRowCol.xlRows : XlRowCol.xlColumns);
                }
                catch (Exception e)
                {
                    CoLogger.Write("Cannot set chart property PlotBy: " + e.Message, CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Rebinds the whole chart to a new source range, which must be a RangeWrap; any other
        /// implementation fails the cast with an InvalidCastException.
        /// </summary>
        public void SetSourceData(xl.IRange range)
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                Range xlRange = ((addins.xlwrap.RangeWrap) range).mXlRange;
                // Type.Missing leaves the row/column orientation for Excel to choose.
                _chart.SetSourceData(xlRange, Type.Missing);
            });
        }

        #region Chart Series manipulation

        /// <summary>
        /// Blanks the name and values of the series at the 1-based index but leaves the series in
        /// the collection, so indices and the count stay unchanged.
        /// </summary>
        public void ClearSeries(int seriesIndex)
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                SeriesCollection seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                // A bad index or a rejected assignment is only logged; the call never throws from
                // here.
                try
                {
                    Series series = seriesCollection.Item(seriesIndex);
                    series.Name = "";
                    series.Values = "";
                }
                catch (Exception exc)
                {
                    CoLogger.Write(exc.Message);
                }
            });
        }

        /// <summary>
        /// Clears every series in turn, from 1 up to the count.
        /// </summary>
        public void ClearAllSeries()
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                SeriesCollection seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                try
                {
                    // Because ClearSeries does not remove entries, Count stays constant and the
                    // ascending loop reaches every series; each call enters the accessor again.
                    for (int index = 1; index <= seriesCollection.Count; ++index)
                        ClearSeries(index);
                }
                catch (Exception exc)
                {
                    CoLogger.Write(exc.Message);
                }
            });
        }

        /// <summary>
        /// Clears every series positioned after seriesIndex and keeps the earlier ones; for
        /// example, with 5 series and seriesIndex 2 it clears 5, 4 and 3.
        /// </summary>
        public void ClearSeriesAt(int seriesIndex)
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                SeriesCollection seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                try
                {
                    // An empty or null collection skips the loop, so nothing is logged.
                    if (seriesCollection != null && seriesCollection.Count > 0)
                    {
                        for (int index = seriesCollection.Count; index > seriesIndex; --index)
                            ClearSeries(index);
                    }
                }
                catch (Exception exc)
                {
                    CoLogger.Write(exc.Message);
                }
            });
        }

        /// <summary>
        /// Passing 0 makes the loop condition index &gt; 0 true for every position, so every series
        /// is deleted.
        /// </summary>
        public void RemoveAllSeries()
        {
            RemoveAllSeriesAt(0);
        }

        /// <summary>
        /// Deletes every series positioned after seriesIndex; with 4 series and seriesIndex 1 it
        /// deletes 4, 3 and then 2, leaving only the first.
        /// </summary>
        public void RemoveAllSeriesAt(int seriesIndex)
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                try
                {
                    ICofApplication officeApplication = CrCofGlobals.CofApplication;
                    // From Excel 2013 the full collection is used, which also contains series
                    // hidden by filtering, so those are deleted as well.
                    if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                    {
                        FullSeriesCollection seriesCollection = (FullSeriesCollection) _chart.FullSeriesCollection();
                        if (seriesCollection != null && seriesCollection.Count > 0)
                        {
                            // Counting down from the end keeps the lower indices still to be
                            // visited valid after each Delete.
                            for (int index = seriesCollection.Count; index > seriesIndex; --index)
                            {
                                Series series = seriesCollection.Item((index));
                                series.Delete();
                            }
                        }
                    }
                    else
                    {
                        SeriesCollection seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                        if (seriesCollection != null && seriesCollection.Count > 0)
                        {
                            for (int index = seriesCollection.Count; index > seriesIndex; --index)
                            {
                                Series series = seriesCollection.Item((index));
                                series.Delete();
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // The first failing Delete ends the loop, and series before it remain.
                    CoLogger.Write($"Can't remove chart series from index {seriesIndex}: {exc.Message}");
                }
            });
        }

        /// <summary>
        /// Deletes every series whose 1-based position is not in the given set and returns the
        /// deleted positions in descending order; for example, with 4 series and the set {1, 3} it
        /// deletes 4, then 2, and returns [4, 2].
        /// </summary>
        public List<int> RemoveUnusedSeries(HashSet<int> usedSeriesIndexList)
        {
            var removedSeriesList = new List<int>();
            try
            {
                ICofApplication officeApplication = CrCofGlobals.CofApplication;
                // Unlike the other series operations, this method does not use the office
                // accessor; it calls the chart directly.
                if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                {
                    FullSeriesCollection seriesCollection = (FullSeriesCollection) _chart.FullSeriesCollection();
                    // Deleting from the highest position down keeps the positions in
                    // usedSeriesIndexList valid for the series not yet visited.
                    for (int index = seriesCollection.Count; index > 0; --index)
                    {
                        if (!usedSeriesIndexList.Contains(index))
                        {
                            seriesCollection.Item((index)).Delete();
                            removedSeriesList.Add(index);
                        }
                    }
                }
                else
                {
                    SeriesCollection seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                    for (int index = seriesCollection.Count; index > 0; --index)
                    {
                        if (!usedSeriesIndexList.Contains(index))
                        {
                            seriesCollection.Item((index)).Delete();
                            removedSeriesList.Add(index);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CoLogger.Write($"Can't remove chart series: {exc.Message}");
            }
            // After a logged failure the list holds only the deletions made before it; with an
            // empty collection, or when the collection cannot be obtained, it is empty.
            return removedSeriesList;
        }

        /// <summary>
        /// Probes whether the series exposes IsFiltered by reading it; any exception, including a
        /// null series, gives false.
        /// </summary>
        private bool SeriesCanBeFiltered(Series series)
        {
            try
            {
                var ignore = series.IsFiltered;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Re-applies a series' own chart type and axis group while keeping its border line style
        /// and filter state. Argument checks throw before any Excel call; chartSeries is used only
        /// to detect bubble series and for logging.
        /// </summary>
        public bool UpdateChartSeriesTypeAndAxisGroup(int seriesIndex, EaChartSeries chartSeries)
        {
            if (seriesIndex <= 0) throw new ArgumentException("seriesIndex must be greater than zero");
            if (chartSeries == null) throw new ArgumentNullException("chartSeries is NULL");
            if (!chartSeries.IsValid())
            {
                throw new ArgumentException("chartSeries is not valid");
            }
            return GetOfficeAccessor().AccessXlReturn<bool>(delegate
            {
                Series ser;

                bool filtered = false;
                bool isFilteredExists = false;

                XlAxisGroup axisGroup;
                XlChartType chartType;
                // Holds the border style read before the type change, so it can be written back
                // afterwards.
                XlLineStyle savedBorderLineStyle = XlLineStyle.xlLineStyleNone;
                // Set only when the border style was actually read, so a failed read is never
                // followed by a restore with the placeholder value.
                bool borderStyleSaved = false;
                try
                {
                    ICofApplication officeApplication = CrCofGlobals.CofApplication;
                    // From Excel 2013 the series is taken from the full collection, and its filter
                    // state is handled as well.
                    if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                    {
                        Chart chart = _chart;
                        // The indexer is 1-based, matching the check that seriesIndex is above
                        // zero.
                        ser = chart?.FullSeriesCollection(Type.Missing)[seriesIndex];
                        isFilteredExists = SeriesCanBeFiltered(ser);
                        if (ser != null && isFilteredExists)
                        {
                            filtered = ser.IsFiltered;
                            // The series is unfiltered for the rest of the update; its previous
                            // state in filtered is written back near the end.
                            ser.IsFiltered = false;
                        }
                    }
                    else
                    {
                        Chart chart = _chart;
                        ser = chart?.SeriesCollection(Type.Missing)[seriesIndex];
                    }
                    // A null chart or series ends the update with false.
                    if (ser == null) return false;
                    // Axis group and chart type are captured before anything changes, so the same
                    // values can be written back below.
                    axisGroup = ser.AxisGroup;
                    chartType = ser.ChartType;
                }
                catch (Exception exc)
                {
                    CoLogger.Write(String.Format("Update of Series[{0}] failed for {1}: {2}", seriesIndex, chartSeries, exc.Message));
                    // Only failures up to this point return false; every later step logs its own
                    // failure and continues.
                    return false;
                }

                // this have to be inside a try, as it's not clear, if the property belongs to the "last" element of a series or to the series
                // https://stackoverflow.com/questions/31029552/setting-line-style-of-a-chart-series-to-nothing-using-c-sharp-and-interop-excel
                try
                {
                    // The border style is read in its own try, so a series without a readable
                    // border still gets its type and axis group re-applied.
                    savedBorderLineStyle = (XlLineStyle) ser.Border.LineStyle;
                    borderStyleSaved = true;
                }
                catch (Exception e)
                {
                    CoLogger.Write(String.Format("Update of Series[{0}] failed for {1}: {2}", seriesIndex, chartSeries, e.Message));
                }

                try
                {
                    // for some reason we have to set "some" chart type first - otherwise axisgroup cannot be restored
                    if (!(chartSeries is EaBubbleChartSeries))
                    {
                        // Bubble series skip the intermediate column type and receive their
                        // original type directly.
                        ser.ChartType = XlChartType.xlColumnClustered;
                    }
                    
                    // Writes back the type captured earlier, so the chart type ends where it
                    // started.
                    ser.ChartType = chartType;
                }
                catch (Exception e)
                {
                    CoLogger.Write(String.Format("Update of ChartType of Series[{0}] failed for {1}: {2}", seriesIndex, chartSeries, e.Message));
                }
                try
                {
                    // The axis group is restored after the type, so the type changes above cannot
                    // leave the series on a different axis.
                    ser.AxisGroup = axisGroup;
                }
                catch (Exception e)
                {
                    CoLogger.Write(String.Format("Update of AxisGroup of Series[{0}] failed for {1}: {2}", seriesIndex, chartSeries, e.Message));
                }

                // The border style is written back only after both type assignments, since those
                // come before it.
                if (borderStyleSaved)
                {
                    try
                    {
                        ser.Border.LineStyle = savedBorderLineStyle;
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(String.Format("Update of Border Line Style of Series[{0}] failed for {1}: {2}", seriesIndex, chartSeries, e.Message));
                    }
                }
                
                // The filter state is restored last, only on Excel 2013+ and only where IsFiltered
                // could be read.
                if (isFilteredExists)
                {
                    try
                    {
                        ser.IsFiltered = filtered;
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(String.Format("Update of IsFiltered of Series[{0}] failed for {1}: {2}", seriesIndex, chartSeries, e.Message));
                    }
                }

                // Returns true even if some restore steps only logged failures; false comes only
                // from a missing series or an early read failure.
                return true;
            });
        }

        #region xl.IChart members
        /// <summary>
        /// Points an existing series at new sheet addresses without changing its type, using the
        /// same argument checks and filter handling as UpdateChartSeriesTypeAndAxisGroup.
        /// </summary>
        public bool UpdateSeries(int seriesIndex, EaChartSeries chartSeries)
        {
            if (seriesIndex <= 0) throw new ArgumentException("seriesIndex must be greater than zero");
            if (chartSeries == null) throw new ArgumentNullException("chartSeries is NULL");
            if (!chartSeries.IsValid())
            {
                throw new ArgumentException("chartSeries is not valid");
            }
            return GetOfficeAccessor().AccessXlReturn<bool>(delegate
            {
                try
                {
                    Series ser;

                    bool filtered = false;
                    bool isFilteredExists = false;

                    ICofApplication officeApplication = CrCofGlobals.CofApplication;
                    if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                    {
                        Chart chart = _chart;
                        ser = chart?.FullSeriesCollection(Type.Missing)[seriesIndex];
                        isFilteredExists = SeriesCanBeFiltered(ser);
                        if (ser != null && isFilteredExists)
                        {
                            filtered = ser.IsFiltered;
                            // The filter is lifted while the addresses change and put back after
                            // them, if IsFiltered exists.
                            ser.IsFiltered = false;
                        }
                    }
                    else
                    {
                        Chart chart = _chart;
                        ser = chart?.SeriesCollection(Type.Missing)[seriesIndex];
                    }
                    // No chart or no series at that index yields false, before anything is
                    // written.
                    if (ser == null) return false;
                    // Bubble series need four addresses: name, X values, Y values written as
                    // Values, and bubble sizes.
                    var bubbleSeries = chartSeries as EaBubbleChartSeries;
                    if (bubbleSeries != null)
                    {
                        ser.Name = bubbleSeries.NameAsSheetAddress;
                        ser.XValues = bubbleSeries.XValueAsSheetAddress;
                        ser.Values = bubbleSeries.YValueAsSheetAddress;
                        ser.BubbleSizes = bubbleSeries.BubblesSizeAsSheetAddress;
                    }
                    else
                    {
                        // sequence important - values will be changed in some bizarre way depending on sequence
                        // there a few cases (changing chart with new data):
                        // ->name gets changed => values reset to empty-> changed values property gets undone;
                        // resolution: change values first
                        //
                        // ->values gets set => data ranges equal but name gets changed=>
                        // resolution: change name first

                        // check, if the new values part of sheet address already exists in chart
                        // if yes, first set name and after that change values 
                        //
                        // scenario: 3 Series A,B,C, user selects C - chart shows A
                        // first update => we change name to C - name gets changed => values first reset back to 'A'
                        // second we change values to C ...
                        ser.Name = chartSeries.NameAsSheetAddress;
                        ser.Values = chartSeries.ValuesAsSheetAddress;
                    }
                    // The old filter state is restored only when IsFiltered could be read.
                    if (isFilteredExists)
                    {
                        ser.IsFiltered = filtered;
                    }
                    return true;
                }
                catch (Exception e)
                {
                    CoLogger.Write(String.Format("Update of Series[{0}] failed for {1}: {2}", seriesIndex, chartSeries, e.Message));
                    // Any failure is logged and returns false, and in that case the filter state
                    // is not put back.
                    return false;
                }
            });
        }

        /// <summary>
        /// Finds the 1-based position in the full collection of the series whose formula the parser
        /// matches against nameSheetAddress; returns -1 when there is no match, the collection is
        /// empty, an error occurs, or the version is older than Excel 2013.
        /// </summary>
        private int GetFullSeriesCollectionIndex(string nameSheetAddress)
        {
            ICofApplication officeApplication = CrCofGlobals.CofApplication;
            // With a null application, null < Office2013 is false, so the search still runs
            // instead of returning -1.
            if (officeApplication?.OfficeVersion < OfficeVersionEnum.Office2013) return -1;
            int fullSeriesCollectionIndex = -1;
            try
            {
                if (_chart.FullSeriesCollection(Type.Missing).Count == 0)
                {
                    fullSeriesCollectionIndex = -1;
                }
                else
                {
                    int i = 1;
                    // i tracks the 1-based position of the current series; the first match wins.
                    foreach (Series fullSeriesCollection in (IEnumerable) _chart.FullSeriesCollection(Type.Missing))
                    {
                        var crChartFormulaParser = new CrChartFormulaParser(fullSeriesCollection.Formula);
                        if (crChartFormulaParser.IsSeries(nameSheetAddress))
                        {
                            fullSeriesCollectionIndex = i;
                            break;
                        }
                        else
                            ++i;
                    }
                }
            }
            catch (Exception)
            {
                // Any COM or parser failure is reported as not found.
                fullSeriesCollectionIndex = -1;
            }

            return fullSeriesCollectionIndex;
        }

        /// <summary>
        /// Returns null for an empty collection; an index out of range fails inside Item and is
        /// caught by the caller's try.
        /// </summary>
        private Series GetSeriesFromSeriesCollection(int iIndex)
        {
            SeriesCollection seriesCollection = (SeriesCollection) _chart.SeriesCollection();
            if (seriesCollection.Count == 0) return null;
            return seriesCollection.Item(iIndex);
        }

        /// <summary>
        /// Chooses the bubble or the standard update by the runtime type of series; the method is
        /// virtual, so subclasses can replace the dispatch.
        /// </summary>
        public virtual bool SetSeries(int seriesIndex, EaChartSeries series)
        {
            var bubbleSeries = series as EaBubbleChartSeries;
            return bubbleSeries != null ? SetBubbleChartSeries(seriesIndex, bubbleSeries) : SetChartSeries(seriesIndex, series);
        }

        /// <summary>
        /// Writes a standard series and reports success as a bool; exceptions are swallowed and
        /// nothing is logged.
        /// </summary>
        private bool SetChartSeries(int seriesIndex, EaChartSeries chartSeries)
        {
            return
                GetOfficeAccessor().
                    AccessXlReturn<bool>(
                    delegate
                    {
                        try
                        {
                            string nameSheetAddress = chartSeries.NameAsSheetAddress;
                            string valuesAsSheetAddress = chartSeries.ValuesAsSheetAddress;
                            ICofApplication officeApplication = CrCofGlobals.CofApplication;
                            if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                            {
                                // From Excel 2013, a series already bound to the same name address
                                // is found by formula, and only its values are replaced, so its
                                // position may differ from seriesIndex.
                                int fullSeriesCollectionIndex = GetFullSeriesCollectionIndex(nameSheetAddress);
                                if (fullSeriesCollectionIndex > 0)
                                {
                                    ((FullSeriesCollection) _chart.FullSeriesCollection(Type.Missing)).Item(fullSeriesCollectionIndex).Values =
                                        valuesAsSheetAddress;
                                    // The matched series keeps its name, and seriesIndex is
                                    // ignored in this case.
                                    return true;
                                }
                            }
                            // When no match is found, or before Excel 2013, the series at
                            // seriesIndex in the visible collection gets both name and values.
                            Series seriesFromSeriesCollection = GetSeriesFromSeriesCollection(seriesIndex);
                            if (seriesFromSeriesCollection == null) return false;
                            // Name first, then values, the same order UpdateSeries documents.
                            seriesFromSeriesCollection.Name = nameSheetAddress;
                            seriesFromSeriesCollection.Values = valuesAsSheetAddress;
                            return true;
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    );
        }

        /// <summary>
        /// Writes a bubble series at seriesIndex in the visible collection; it does no name
        /// matching and no filter handling.
        /// </summary>
        private bool SetBubbleChartSeries(int seriesIndex, EaBubbleChartSeries bubbleSeries)
        {
            return
                GetOfficeAccessor().
                    AccessXlReturn<bool>(
                    delegate
                    {
                        try
                        {
                            var seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                            // An empty collection returns false before Item is called.
                            if (seriesCollection.Count == 0) return false;
                            Series series = seriesCollection.Item(seriesIndex);
                            if (series == null) return false;
                            series.Name = bubbleSeries.NameAsSheetAddress;
                            series.XValues = bubbleSeries.XValueAsSheetAddress;
                            series.Values = bubbleSeries.YValueAsSheetAddress;
                            series.BubbleSizes = bubbleSeries.BubblesSizeAsSheetAddress;
                            return true;
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    );
        }

        /// <summary>
        /// Chooses the bubble or the standard add by the runtime type of series and returns the
        /// resulting series count.
        /// </summary>
        public virtual int AddSeries(EaChartSeries series)
        {
            var bubbleSeries = series as EaBubbleChartSeries;
            return bubbleSeries != null ? AddBubbleChartSeries(bubbleSeries) : AddChartSeries(series);
        }

        /// <summary>
        /// Appends a new series with the given name and values and returns the series count after
        /// the add.
        /// </summary>
        public int AddChartSeries(EaChartSeries chartSeries)
        {
            return
                GetOfficeAccessor().
                    AccessXlReturn<int>(
                    delegate
                    {
                        var seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                        Series series = seriesCollection.NewSeries();
                        series.Name = chartSeries.NameAsSheetAddress;
                        series.Values = chartSeries.ValuesAsSheetAddress;
                        // A series just added is unfiltered wherever the property exists.
                        if (SeriesCanBeFiltered(series)) { series.IsFiltered = false; }
                        int seriesCount = seriesCollection.Count;
                        ICofApplication officeApplication = CrCofGlobals.CofApplication;
                        // From Excel 2013 the count comes from the full collection, so series
                        // hidden by filtering are counted too.
                        if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                            seriesCount = ((FullSeriesCollection) _chart.FullSeriesCollection(Type.Missing)).Count;

                        return seriesCount;
                    }
                    );
        }

        /// <summary>
        /// Bubble counterpart of AddChartSeries; it sets X, Y and size addresses and, unlike
        /// AddChartSeries, leaves IsFiltered untouched.
        /// </summary>
        public int AddBubbleChartSeries(EaBubbleChartSeries chartSeries)
        {
            return
                GetOfficeAccessor().
                    AccessXlReturn<int>(
                    delegate
                    {
                        var seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                        Series series = seriesCollection.NewSeries();
                        series.Name = chartSeries.NameAsSheetAddress;
                        series.XValues = chartSeries.XValueAsSheetAddress;
                        series.Values = chartSeries.YValueAsSheetAddress;
                        series.BubbleSizes = chartSeries.BubblesSizeAsSheetAddress;
                        int seriesCount = seriesCollection.Count;
                        ICofApplication officeApplication = CrCofGlobals.CofApplication;
                        if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                            seriesCount = ((FullSeriesCollection) _chart.FullSeriesCollection(Type.Missing)).Count;

                        return seriesCount;
                    }
                    );
        }
        #endregion

        /// <summary>
        /// Styles the first six series as a waterfall: series 1 is made invisible, series 2–3 get
        /// the positive colour, 4–5 the negative colour and 6 the column colour. It then turns off
        /// the legend and sets the title; the bar variant also reverses the category axis.
        /// </summary>
        public void ConvertToWaterfallChart(string title, EaeWaterfallChartType chartType)
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                Series series1 = null;
                Series series2 = null;
                Series series3 = null;
                Series series4 = null;
                Series series5 = null;
                Series series6 = null;

                // The lookups run in order, and the first failure stops the rest; for example, on
                // a chart with three series the lookup of series 4 throws, so series 4 to 6 stay
                // null and are skipped below.
                try
                {
                    series1 = _chart.SeriesCollection(1) as Series;
                    series2 = _chart.SeriesCollection(2) as Series;
                    series3 = _chart.SeriesCollection(3) as Series;
                    series4 = _chart.SeriesCollection(4) as Series;
                    series5 = _chart.SeriesCollection(5) as Series;
                    series6 = _chart.SeriesCollection(6) as Series;
                }
                catch (Exception)
                {
                }

                // Color.Empty marks a colour that is not configured and selects the built-in
                // default below.
                Color colorPositive = Color.Empty;
                Color colorNegative = Color.Empty;
                Color colorColumns = Color.Empty;
                // Configured colours are HTML colour strings; a null or empty entry leaves the
                // matching colour at Color.Empty.
                var configuration = new excel.Configuration.WaterfallChartConfiguration();

                if (!string.IsNullOrEmpty(configuration.RGBValuePositive.Value))
                    colorPositive = ColorTranslator.FromHtml(configuration.RGBValuePositive.Value);
                if (!string.IsNullOrEmpty(configuration.RGBValueNegative.Value))
                    colorNegative = ColorTranslator.FromHtml(configuration.RGBValueNegative.Value);
                if (!string.IsNullOrEmpty(configuration.RGBValueColumns.Value))
                    colorColumns = ColorTranslator.FromHtml(configuration.RGBValueColumns.Value);

                if (series1 != null)
                {
                    // The first series gets no fill, so it takes up space without being drawn.
                    series1.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                }
                if (series2 != null)
                {
                    // ToOle converts the colour to the OLE integer that the RGB property takes;
                    // when unset, the default is Green.
                    series2.Format.Fill.ForeColor.RGB = ColorTranslator.ToOle(colorPositive==Color.Empty?Color.Green:colorPositive);
                }
                if (series3 != null)
                {
                    series3.Format.Fill.ForeColor.RGB = ColorTranslator.ToOle(colorPositive == Color.Empty ? Color.Green : colorPositive);
                }
                if (series4 != null)
                {
                    // Negative series default to Firebrick when no colour is configured.
                    series4.Format.Fill.ForeColor.RGB = ColorTranslator.ToOle(colorNegative == Color.Empty ? Color.Firebrick : colorNegative);
                }
                if (series5 != null)
                {
                    series5.Format.Fill.ForeColor.RGB = ColorTranslator.ToOle(colorNegative == Color.Empty ? Color.Firebrick : colorNegative);
                }
                if (series6 != null)
                {
                    // The sixth series defaults to DarkGray.
                    series6.Format.Fill.ForeColor.RGB = ColorTranslator.ToOle(colorColumns == Color.Empty ? Color.DarkGray : colorColumns);
                }
                // HasTitle is switched on before the text is assigned, since the title object is
                // needed to set Text.
                _chart.HasLegend = false;
                _chart.HasTitle = true;
                _chart.ChartTitle.Text = title;

                // Only the bar variant reverses the plot order, and only when a readable category
                // axis exists.
                if (chartType == EaeWaterfallChartType.BarChart)
                {
                    Microsoft.Office.Interop.Excel.Axis axis = GetCategoryAxis();
                    if (axis != null) axis.ReversePlotOrder = true;
                }
            });
        }

        /// <summary>
        /// Passes the arguments to Excel's ChartWizard and then refreshes the chart; any parameter
        /// may be Type.Missing.
        /// </summary>
        public void ChartWizard(
            object source,
            object gallery,
            object format,
            object plotBy,
            object categoryLabels,
            object seriesLabels,
            object hasLegend,
            object title,
            object categoryTitle,
            object valueTitle,
            object extraTitle
            )
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                // A wrapped range is replaced by the Excel range it holds; any other source value
                // is passed through unchanged.
                var rangeWrap = source as addins.xlwrap.RangeWrap;
                if (rangeWrap != null)
                {
                    source = rangeWrap.XlRange;
                }

                // because Interop.Excel 2013 does not know ChartWizard enumeration XlChartType.xlCylinderStacked100, 
                // but ChartWizard methods ask for XlChartType parameter. Therefore a type cast is not possible and hence we use intermediat variable
                XlChartType xlChartType = XlChartType.xlColumnClustered;
                // Compared by reference against the boxed Type.Missing; any other gallery value
                // must be a string.
                if (gallery != Type.Missing)
                {
                    // gallery is parsed as an XlChartType member name; a non-string throws
                    // InvalidCastException and an unknown name throws ArgumentException.
                    xlChartType = (XlChartType)System.Enum.Parse(typeof(XlChartType), (string)gallery);
                }

                _chart.ChartWizard(
                    source,
                    gallery != Type.Missing ? xlChartType : Type.Missing,
                    format,
                    plotBy,
                    categoryLabels,
                    seriesLabels,
                    hasLegend,
                    title,
                    categoryTitle,
                    valueTitle,
                    extraTitle
                    );

                // Refresh runs after the wizard, inside the same accessor call.
                _chart.Refresh();
            });
        }

        /// <summary>
        /// Sets the primary category axis labels from a wrapped range; a null range or a
        /// non-RangeWrap clears them to an empty string, and a chart without a readable category
        /// axis is left alone.
        /// </summary>
        public void TrySetCategoryLabelRange(xl.IRange categoryRange)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Axis xAxis = GetCategoryAxis();
                if (xAxis == null) return;
                var wrap = categoryRange as addins.xlwrap.RangeWrap;
                if (wrap != null)
                {
                    xAxis.CategoryNames = wrap.XlRange;
                }
                else
                {
                    xAxis.CategoryNames = "";
                }
            }
            catch (Exception e)
            {
                // Failures are logged but not rethrown, as the Try prefix suggests.
                CoLogger.Write("Cannot set chart property CategoryNames: " + e.Message, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Removes the category input elements when filtering all members of an attribute.
        /// </summary>
        /// <param name="categoryIndices"></param>
        /// <remarks>
        /// It only works with Excel 2013 and later
        /// </remarks>
        public void FilterCategories(List<int> categoryIndices)
        {
            try
            {
                ICofApplication officeApplication = CrCofGlobals.CofApplication;
                // A null application makes this comparison false as well, so filtering is still
                // attempted.
                if (officeApplication?.OfficeVersion < OfficeVersionEnum.Office2013)
                    return;

                // Each ChartGroups(1) call fetches the first chart group again from Excel.
                if (_chart.ChartGroups(1) == null)
                {
                    return;
                }

                //Hack do not access ChartGroups if FullCategoryCollection is null; otherwise Excel
                // thinks it has to give a selection dialog for multiple inputs for categories
                if (_chart.ChartGroups(1).FullCategoryCollection == null)
                {
                    return;
                }
                // Each index is passed to FullCategoryCollection unchanged; the first failure ends
                // the loop silently, and the categories already filtered stay filtered.
                foreach (int categoryIndex in categoryIndices)
                {
                    _chart.ChartGroups(1).FullCategoryCollection(categoryIndex).IsFiltered = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the primary category axis, or null when reading its CategoryType fails; an
        /// exception from the Axes call itself is not caught here.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Axis GetCategoryAxis()
        {
            Microsoft.Office.Interop.Excel.Axis xAxis =
                (Microsoft.Office.Interop.Excel.Axis)
                    _chart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
            try
            {
                // The read is only a probe; its value is discarded.
                var type = xAxis.CategoryType;
            }
            catch
            {
                // if clumns only have one value, xAxis does not exits and categories are null
                return null;
            }
            return xAxis;
        }

        /// <summary>
        /// Returns null when there is no category axis, and an empty array when the names cannot be
        /// read.
        /// </summary>
        private Array GetCategoryNames()
        {
            Microsoft.Office.Interop.Excel.Axis xAxis = GetCategoryAxis();
            try
            {
                // The cast assumes CategoryNames comes back as an array; a failed cast also lands
                // in the catch below.
                return (Array)xAxis?.CategoryNames;
            }
            catch
            {
                return Enumerable.Empty<object>().ToArray();
            }
        }
        
        /// <summary>
        /// Treats the chart as blank only when it has no category names and no series; each probe
        /// swallows its own errors, so a failing probe counts as finding nothing.
        /// </summary>
        public bool IsBlank()
        {
            bool result = true;
            try
            {
                var catNames = GetCategoryNames();
                // A null array leaves result unchanged, because the lifted comparison null > 0 is
                // false.
                if (catNames?.Length > 0)
                {
                    result = false;
                }
            }
            catch
            {
                ;
            }
            try
            {
                ICofApplication officeApplication = CrCofGlobals.CofApplication;
                // From Excel 2013 the full collection is counted, so a chart whose only series are
                // filtered is not blank.
                if (officeApplication?.OfficeVersion >= OfficeVersionEnum.Office2013)
                {
                    var col = _chart.FullSeriesCollection(Type.Missing) as FullSeriesCollection;
                    if (col != null && col.Count > 0) result = false;
                }
                else
                {
                    var col = _chart.SeriesCollection(Type.Missing) as SeriesCollection;
                    if (col != null && col.Count > 0) result = false;
                }
            }
            catch
            {
                ;
            }

            return result;
        }

        /// <summary>
        /// Moves the chart to the given worksheet and wraps the ChartObject Excel reports
        /// afterwards, using the single-argument constructor, so the new wrapper has events hooked
        /// and a null Parent.
        /// </summary>
        public xl.IChart Location(xl.IWorksheet worksheet)
        {
            return GetOfficeAccessor().AccessXlReturn<xl.IChart>(
                delegate()
                {
                    object missing = Type.Missing;
                    // An empty or null sheet name leaves Type.Missing for the location name.
                    if (!string.IsNullOrEmpty(worksheet.Name))
                    {
                        missing = worksheet.Name;
                    }
                    Chart tempLocationChart = this._chart.Location(XlChartLocation.xlLocationAutomatic, missing);
                    // The chart's Parent must be a ChartObject; any other parent makes the cast
                    // throw.
                    return new ChartWrap((ChartObject) tempLocationChart.Parent);
                }
                );
        }

        /// <summary>
        /// Builds a text snapshot of the chart with one root element: a Series element per series
        /// with its formula in CDATA, and a Category element per category name. An exception in the
        /// outer try returns the text built so far, without the closing tag.
        /// </summary>
        public string GetAsXml()
        {
            return GetOfficeAccessor().AccessXlReturn<string>(delegate()
            {
                var sb = new System.Text.StringBuilder();
                try
                {
                    // The title is read only when one exists, avoiding the failure that the
                    // ChartTitle property logs.
                    string chartTitle = _chart.HasTitle ? _chart.ChartTitle.Text : string.Empty;
                    sb.AppendFormat("<XlChart Name=\"{0}\"  Title=\"{1}\" Type=\"{2}\" PlotBy=\"{3}\">", _chart.Name,
                                    chartTitle, _chart.ChartType.ToString(), _chart.PlotBy.ToString());

                    var seriesCollection = (SeriesCollection) _chart.SeriesCollection();
                    if (seriesCollection != null)
                    {
                        // The series are walked 1-based through the visible SeriesCollection, so
                        // series hidden by filtering are not listed.
                        for (int index = 1; index <= seriesCollection.Count; ++index)
                        {
                            Series series = (Series) _chart.SeriesCollection(index);
                            string formula = "";
                            try
                            {
                                // A formula that cannot be read is logged and written as empty
                                // CDATA, so the series still appears.
                                formula = series.Formula;
                            }
                            catch (Exception xcp)
                            {
                                CoLogger.Write(xcp.Message, CoLogger.Severity.Error);
                            }
                            sb.AppendFormat("<Series Name=\"{0}\"><![CDATA[{1}]]></Series>", series.Name, formula);
                        }
                    }
                    // must not fail
                    try
                    {
                        // Category names are optional in the output; a failure here is swallowed
                        // so the closing tag is still written.
                        Array catNames = GetCategoryNames();
                        if (catNames != null)
                            foreach (object categoryName in catNames)
                                sb.AppendFormat("<Category Name=\"{0}\" />", categoryName);
                    }
                    catch { }

                    sb.Append("</XlChart>");
                }
                catch (Exception)
                {
                }
                return sb.ToString();
            });
        }

        /// <summary>
        /// Activates the chart through the accessor, which may in turn raise ActivateEvent through
        /// the Excel handler.
        /// </summary>
        public void Activate()
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                _chart.Activate();
            });
        }

        public void Refresh()
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                _chart.Refresh();
            });
        }

        /// <summary>
        /// Selects the chart area rather than the container object.
        /// </summary>
        public void Select()
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                _chart.ChartArea.Select();
            });
        }

        /// <summary>
        /// Copies the container object, not just the chart.
        /// </summary>
        public void Copy()
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                _chartObject.Copy();
            });
        }

        /// <summary>
        /// True for both bubble chart types; the chart is read directly, without the accessor or a
        /// try.
        /// </summary>
        public bool IsBubbleChart
        {
            get
            {
                return _chart.ChartType == XlChartType.xlBubble || _chart.ChartType == XlChartType.xlBubble3DEffect;
            }
        }

        /// <summary>
        /// Deletes the container; afterwards the wrapped references no longer point to a live
        /// chart.
        /// </summary>
        public void Delete()
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                _chartObject.Delete();
            });
        }

        /// <summary>
        /// Returns the worksheet passed to the two-argument constructor, or null otherwise.
        /// </summary>
        public dramevel.ip.bi.pioneer.excel.xl.IWorksheet Parent { get { return GetOfficeAccessor().AccessXlReturn<dramevel.ip.bi.pioneer.excel.xl.IWorksheet>(delegate() { return _worksheet; }); } }

        private dramevel.ip.bi.pioneer.excel.xl.IWorksheet GetWorksheet() => _worksheet;

        /// <summary>
        /// Converts the chart area from points to screen units by multiplying by Zoom and
        /// ScalingFactor and truncating; for example, with zoom 1.0, scaling 1.5 and Left 150, left
        /// becomes 225. Returns null when the chart or its area is null.
        /// </summary>
        public System.Drawing.Rectangle? GetRectangle()
        {
            if (this._chart?.ChartArea == null) return null;
            EaSheetMetadataProvider sheetMetadataProvider = EaSession.Instance.SheetMetadataProvider;
            // The metadata is invalidated first, so the current zoom and scaling are used.
            sheetMetadataProvider.Invalidate();
            int left = (int)(sheetMetadataProvider.Zoom * sheetMetadataProvider.ScalingFactor * _chart.ChartArea.Left);
            int top = (int)(sheetMetadataProvider.Zoom * sheetMetadataProvider.ScalingFactor * _chart.ChartArea.Top);
            int width = (int)(sheetMetadataProvider.Zoom * sheetMetadataProvider.ScalingFactor * _chart.ChartArea.Width);
            int height = (int)(sheetMetadataProvider.Zoom * sheetMetadataProvider.ScalingFactor * _chart.ChartArea.Height);
            return new System.Drawing.Rectangle(left, top, width, height);
        }

        #endregion

        /// <summary>
        /// Every accessor call goes through the session's shared instance, so the session must
        /// exist before any member of this class is used.
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        /// <summary>
        /// Also records the owning worksheet, but does not subscribe to Activate or Deactivate, so
        /// ActivateEvent and DeActivateEvent are never raised for instances built this way.
        /// </summary>
        public ChartWrap(ChartObject chartObject, addins.xlwrap.WorksheetWrap iWorksheet)
        {
            GetOfficeAccessor().AccessXlVoid(delegate()
            {
                _worksheet = iWorksheet;
                _chartObject = chartObject;
                _chart = _chartObject.Chart;
            });
        }
    }
}
