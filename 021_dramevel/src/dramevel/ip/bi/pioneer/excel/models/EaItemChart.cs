/*
 * Binds one Excel chart object to a crosstab grid model and rebuilds the chart's series and
 * category ranges from the grid's sheet cells whenever a redisplay runs. The item registers itself
 * as a dependant of the grid and listens to the chart's activate and deactivate events and to the
 * data provider's Cleaned property; all of these are unhooked on deletion or when the chart
 * disappears from the sheet. Redisplay picks a range calculation: pie and doughnut types use a
 * ChartWizard path over blocks of rows, and all other types build one series per value column or
 * per body row. Those series are then added, updated or removed through a mapper that keys each
 * series by its header text. Pending series-name level, category-label level and plot-by values
 * are held in fields after a clean or a workbook open, and are pushed back to the chart during the
 * next range calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.InteropServices;
using System.Xml;
using BiExcelBase.charts;
using DrameVel.Cof.Interfaces.Logging;

using DrameVel.Cof.Interfaces.Excel.Protection;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models.charts;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
  public class EaItemChart : CrModelItem, IEaItem
  {
    #region members
    /// <summary>
    /// Upper bound on series written in one pass. CheckTooManySeries compares the next 1-based
    /// index against it, so at most 255 series are written before the loop stops and queues a
    /// message.
    /// </summary>
    private const int MaxChartSeries = 255;

    /// <summary>
    /// Records whether the last range calculation treated the chart as a bubble chart.
    /// HasChartTypeChanged compares it with the live chart to decide whether all series must be
    /// rebuilt.
    /// </summary>
    private bool _isBubbleChart;

    /// <summary>
    /// Pending levels, either captured on a clean or set through the public setters. They are
    /// written to Chart after the series are rewritten, but only on Office 2013 or later.
    /// </summary>
    private CrChartSeriesNameLevel _seriesNameLevel;
    private CrChartCategoryLabelLevel _categoryLabelLevel;
    /// <summary>
    /// Read only while _isRefreshAfterOpen is set. At any other time the live Chart.PlotBy decides
    /// the layout of the series.
    /// </summary>
    private CrChartPlotByType _plotBy;

    /// <summary>
    /// Set by the workbook-open constructor. It makes the first range calculation use the stored
    /// _plotBy and reapply the pending levels, and is then cleared.
    /// </summary>
    private bool _isRefreshAfterOpen;
    /// <summary>
    /// Set when the data provider reports Cleaned as true. The next GetChartRangeFromGridRange
    /// consumes it and restores the levels captured at that moment.
    /// </summary>
    private bool _isCleaning;
    /// <summary>
    /// True only for a chart that was just added to the sheet. Whichever of DoIWantToRedisplay or
    /// the series loop sees it first clears it.
    /// </summary>
    private bool _isCreated;

    public EaItemGrid Grid { get; protected set; }

    public EaWorksheet Worksheet { get; protected set; }

    public IChart Chart { get; protected set; }

    public string ChartObjectName { get; set; }

    /// <summary>
    /// The getter reads the live chart, while the setter only stores a pending value. A set value
    /// is therefore not visible through the getter until a range calculation writes it to the
    /// chart.
    /// </summary>
    public CrChartSeriesNameLevel SeriesNameLevel
    {
      get { return Chart.SeriesNameLevel; }
      set { _seriesNameLevel = value; }
    }
    public CrChartCategoryLabelLevel CategoryLabelLevel
    {
      get { return Chart.CategoryLabelLevel; }
      set { _categoryLabelLevel = value; }
    }
    /// <summary>
    /// The setter's value is applied only during the first range calculation after the
    /// workbook-open constructor. After that, reads and layout follow the chart.
    /// </summary>
    public CrChartPlotByType PlotBy
    {
      get { return Chart.PlotBy; }
      set { _plotBy = value; }
    }

    /// <summary>
    /// Holds the series from the most recent range calculation. UpdateNumberFormatsOfDataTable
    /// reads it and returns early while it is null.
    /// </summary>
    List<EaChartSeries> SeriesCollection { get; set; }

    /// <summary>
    /// Produces the sheet name, a space, and the chart name, for example "Sheet1 Chart 3". It is
    /// used for the display text and for verbose log entries.
    /// </summary>
    public string ChartObjectNameWithSheet { get { return Worksheet.Worksheet.Name + " " + ChartObjectName; } }
    
    public int ChartColor { get { return Chart.ChartColor; } }
    #endregion members

    /// <summary>
    /// Maps each series' header key to its chart series index across refreshes. It is written to
    /// and read from the workbook XML.
    /// </summary>
    readonly EaChartGridMapper _chartGridMapper = new EaChartGridMapper();

    #region ctor
    /// <summary>
    /// Creates a new chart on the sheet of the grid's requested range.
    /// </summary>
    public EaItemChart(EaItemGrid grid, string key)
      : base(grid, key)
    {
      CreateChart(grid, null);
    }
    
    /// <summary>
    /// Creates a new chart on the given worksheet. A null worksheet falls back to the grid's
    /// requested range sheet.
    /// </summary>
    public EaItemChart(EaItemGrid grid, string key, EaWorksheet worksheet)
      : base(grid, key)
    {
      CreateChart(grid, worksheet);
    }

    /// <summary>
    /// Shared creation path for new charts. The item joins the grid's dependant list first, so the
    /// Delete call on a protected sheet can remove it from that list again.
    /// </summary>
    private void CreateChart(EaItemGrid grid, EaWorksheet worksheet)
    {
      Grid = grid;
      Grid.ListOfDependantItems.Add(this);

      Worksheet = worksheet != null ? worksheet : Grid.EaRangeRequested.Worksheet;
      
      // A chart is only added to an unprotected sheet. On a protected sheet the item deletes
      // itself at once and Chart stays null.
      if (Worksheet.Worksheet.ProtectContents == false)
      {
        Chart = Worksheet.Worksheet.AddChart();
        // The stored ChartObjectName is read back from the chart rather than taken from the key,
        // because GetChart later looks the chart up by that stored name.
        Chart.ChartObjectName = Key.StringValue;
        ChartObjectName = Chart.ChartObjectName;
        Chart.ActivateEvent += EhChartActivated;
        Chart.DeActivateEvent += EhChartDeActivated;

        _isCreated = true;

        // For example, key "Chart3" gives the description "Chart 3". A key that is exactly
        // "Chart", or that lacks the prefix, leaves the description unchanged.
        if (mKey.StringValue.StartsWith("Chart") && mKey.StringValue.Length > "Chart".Length)
        {
          Description.Value = mKey.StringValue.Insert("Chart".Length, " ");
        }

        // Subscribing here lets a clean of the data provider snapshot the current levels before
        // the series are rewritten.
        Grid.DataProvider.Cleaned.PropertyChangedEvent += Cleaned_PropertyChangedEvent;
      }
      else
      {
        Delete();
      }
    }
    
    /// <summary>
    /// Constructor for chart initialized by opening book
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="iKey"></param>
    /// <param name="iChart"></param>
    /// <param name="worksheet"></param>
    public EaItemChart(EaItemGrid grid, string iKey, IChart iChart, EaWorksheet worksheet)
      : base(grid, iKey)
    {
      // Wraps a chart that already exists in the opened workbook and does no protection check.
      // _isCreated stays false, so redisplay follows the grid. _isRefreshAfterOpen makes the first
      // range calculation use the stored plot-by and reapply the pending levels.
      Grid = grid;
      Grid.ListOfDependantItems.Add(this);
      Worksheet = worksheet;
      Chart = iChart;
      ChartObjectName = iChart.ChartObjectName;
      Chart.ActivateEvent += EhChartActivated;
      Chart.DeActivateEvent += EhChartDeActivated;

      _isCreated = false;

      Grid.DataProvider.Cleaned.PropertyChangedEvent += Cleaned_PropertyChangedEvent;
      _isRefreshAfterOpen = true;
    }

    /// <summary>
    /// Only a Cleaned value of true is handled. The event property is cast to CoPropertyBool. The
    /// handler snapshots the chart's current levels into the pending fields and flags the next
    /// range calculation to restore them.
    /// </summary>
    private void Cleaned_PropertyChangedEvent(CoEventArgs iEventArgs)
    {
      if (iEventArgs is CoPropertyBase.EventArgs args && ((CoPropertyBool)args.Property).BoolValue)
      {
        _isCleaning = true;

        // Set default values to be set back after refresh of chart.
        _seriesNameLevel = Chart.SeriesNameLevel;
        _categoryLabelLevel = Chart.CategoryLabelLevel;
        // No default  value set for plot by chart property.
      }
    }
    #endregion ctor

    #region methods
    /// <summary>
    /// Moves the chart to another worksheet and returns false when no chart is held. Handlers are
    /// detached before the move and attached to the chart reference returned by Location.
    /// </summary>
    public bool MoveChart(EaWorksheet worksheet)
    {
      // nothing to do
      if (Chart == null)
      {
        return false;
      }

      var oldWorksheet = Worksheet;
      
      // set worksheet temporary null 
      // to avoid delayed event being processed during moving (when events are restored after IGnoreEvents = false)
      Worksheet = null;

      Chart.ActivateEvent -= EhChartActivated;
      Chart.DeActivateEvent -= EhChartDeActivated;

      // Restores the caller's IgnoreEvents value rather than setting false, even when Location
      // throws, so an outer suppression stays in force.
      var ignoreEvents = EaSession.Instance.IgnoreEvents;

      EaSession.Instance.IgnoreEvents = true;
      try
      {
        // Location returns a chart reference for the target sheet. That is why the name is reread
        // and the handlers are attached to the new reference afterwards.
        Chart = Chart.Location(worksheet.Worksheet);
      }
      finally
      {
        EaSession.Instance.IgnoreEvents = ignoreEvents;
      }


      ChartObjectName = Chart.ChartObjectName;
      Worksheet = worksheet;

      Chart.ActivateEvent += EhChartActivated;
      Chart.DeActivateEvent += EhChartDeActivated;

     

      // The event carries the previous worksheet, so listeners receive both the item and the sheet
      // it left.
      OnModelChangedEvent(new EaItemEvents.EventArgs(EaItemEvents.EventType.WorksheetChanged, this, oldWorksheet));

      return true;
    }

    /// <summary>
    /// On activation, the chart is synced against the sheet, which may delete the item, and the
    /// selection context is recalculated. If the chart switched between bubble and non-bubble, all
    /// series are cleared and rebuilt, because bubble series are laid out differently by
    /// ConvertRangesForBubbleChart.
    /// </summary>
    private void EhChartActivated()
    {
      SyncChart();
      EaSession.Instance.RecalculateContextForCurrentSelection();

      if (Chart != null && HasChartTypeChanged())
      {
        Chart.RemoveAllSeries();
        Redisplay(null);
      }
    }

    /// <summary>
    /// Runs the same steps as activation, so a chart type changed while the chart was selected is
    /// picked up when it loses focus.
    /// </summary>
    private void EhChartDeActivated()
    {
      SyncChart();
      EaSession.Instance.RecalculateContextForCurrentSelection();
      
      if (Chart != null && HasChartTypeChanged())
      {
        Chart.RemoveAllSeries();
        Redisplay(null);
      }
    }

    /// <summary>
    /// check if chart is still in the spreadsheet
    /// if it is deleted, delete also model
    /// </summary>
    public void SyncChart()
    {
      // GetChart sets Chart to null when no chart of the stored name remains on the sheet.
      GetChart(ChartObjectName);

      // if chart is gone in excel, delete it also in model
      if (Chart == null)
      {
        Delete();
        EaSession.Instance.CommandManager.MainCommandProcessor.ClearUndoRedoStack();
      }
    }
    #endregion methods

    public override string GetDisplayText()
    {
      return ChartObjectNameWithSheet; 
    }

    public override string GetObjectType()
    {
      // Uses the localized label, falling back to "Chart".
      return CoLanguageOptions.GetLocalizedText("lbl.Chart", "Chart");
    }

    /// <summary>
    /// On RedisplayNecessary, every series is removed from the chart. The next Redisplay writes
    /// them again through AddSeries whenever the chart then reports IsBlank.
    /// </summary>
    public void EhDataProviderChanged(CoEventArgs iArgs)
    {
      if (iArgs is CrDataProviderEventArgs args && args.Type == CrDataProviderEventType.RedisplayNecessary)
      {
        Chart.RemoveAllSeries();
      }
    }

    public EaModelWbApplication ModelWbApplication { get { return Grid.ModelWbApplication; } }

    /// <summary>
    /// A chart occupies no cells of its own, so the range properties of the item interface return
    /// null and ignore assignments.
    /// </summary>
    public EaRange EaRange { get
    {
      return null;
    }
      set
      {
      }
    }

    public EaRange EaRangeRequested { get
    {
      return null;
    }
      set
      {
      }
    }

    public EaRange EaRangeRequired { get
    {
      return null;
    }
      set
      {
      }
    }

    public EaRange EaRangeNew { get
    {
      return null;
    }
    }

    /// <summary>
    /// A newly created chart forces exactly one redisplay. After that the decision follows the
    /// grid, and the result is false once Delete has released the grid.
    /// </summary>
    public bool DoIWantToRedisplay()
    {
      if (_isCreated)
      {
        _isCreated = false;
        return true;
      }
      return Grid != null && Grid.DoIWantToRedisplay();
    }

    /// <summary>
    /// The layout members below have nothing to do for a chart, which has no cell ranges of its
    /// own, so they are empty.
    /// </summary>
    public void GetObjectsForMassCall(List<ICrDataProvider> cListDpsForResultSetGet)
    {
    }

    public void PrepareRedisplay()
    {

    }

    public void ClearRanges(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum)
    {
    }

    public void SetRangeGranted(EaRange iRangeGranted, IEaRedisplayHelper iRedisplayHelper, EaItemCuttingEnum iCuttingEnum)
    {
    }

    public virtual void Redisplay(IEaRedisplayHelper redisplayHelper)
    {
      // Nothing is redrawn while the grid reports that no result set is available.
      if (Grid?.IsResultSetAvailable(true, false) == false)
      {
        return;
      }

      // In precalculation mode the general calculation runs, whatever the chart type.
      if (EaSession.Instance.PrecalculationMode)
      {
        GetChartRangeFromGridRange();
        return;
      }

      // use the former method for calculation
      // if chart is one of these types
      if (Chart.ChartType == CrChartType.xl3DPie // 3D Pie
          || Chart.ChartType == CrChartType.xl3DPieExploded // Exploded 3D Pie
          || Chart.ChartType == CrChartType.xlBarOfPie // Bar of Pie
          || Chart.ChartType == CrChartType.xlPie // Pie
          || Chart.ChartType == CrChartType.xlPieExploded // Exploded Pie
          || Chart.ChartType == CrChartType.xlPieOfPie // Pie of Pie
          || Chart.ChartType == CrChartType.xlDoughnut // Doughnut
          || Chart.ChartType == CrChartType.xlDoughnutExploded // Exploded Doughnut
        )
      {
        // Pie and doughnut types go through the ChartWizard path, which writes one data range with
        // fixed label rows and columns instead of individual series.
        GetChartRangeFromGridRangeLegacy();
        return;
      }

      GetChartRangeFromGridRange();
    }

    public virtual void RedisplaySize()
    {
    }

    /// <summary>
    /// Always reports no change and success, since a chart has no cells to sync.
    /// </summary>
    public bool SyncRange(ref bool cChanged, IRange xlTarget, EaMultiRange target)
    {
      cChanged = false;
      return true;
    }

    /// <summary>
    /// A chart never handles sheet changes itself.
    /// </summary>
    public bool HandleSheetChange(IRange iXlRange, EaMultiRange target, ILockUnlockInfo lockUnlockInfo)
    {
      return false;
    }

    public void SetUpdateNecessary(bool iValue)
    { }

    public EaMultiRange GetAutoFitMultiRange()
    {
      return null;
    }

    public void WrapTexts()
    { }

    public void FinalizeRedisplay()
    { }

    public void Copy()
    {
      Chart.Copy();
    }
 
    #region Delete

    /// <summary>
    /// Deleting the item also deletes the chart object on the sheet.
    /// </summary>
    public override void Delete()
    {
      Delete(true);
    }
    
    /// <summary>
    /// The Deleted flag makes repeated calls return at once. The chart is re-resolved by name so
    /// handlers are detached from the current object. The sheet object is removed only when
    /// iWithExcelObject is true. With false, the chart stays on the sheet without handlers. Finally
    /// the grid subscription and the dependant entry are removed.
    /// </summary>
    public void Delete(bool iWithExcelObject)
    {
      if (Deleted)
        return;

      this.Release();

      GetChart(ChartObjectName);
      if (Chart != null)
      {
        Chart.ActivateEvent -= EhChartActivated;
        Chart.DeActivateEvent -= EhChartDeActivated;

        if (iWithExcelObject)
        {
          Chart.Delete();
        }
      }


      if (Grid != null)
      {
        Grid.DataProvider.Cleaned.PropertyChangedEvent -= Cleaned_PropertyChangedEvent;
        Grid.ListOfDependantItems.Remove(this);
        Grid = null;
      }

      base.Delete();
    }

    #endregion Delete

    #region Private Methods

    /// <summary>
    /// Builds one data range and one category range and hands them to ChartWizard. The grid's fixed
    /// column and row counts are passed as the counts of label columns and label rows. It stops
    /// when there are no data cells or the sheet is known to be protected, and deletes the item
    /// when the chart has gone from the sheet.
    /// </summary>
    private void GetChartRangeFromGridRangeLegacy()
    {
      var grid = Grid.Grid;

      EaMultiRange multiRange;
      EaMultiRange categoryMultiRange;

      CalculateChartRangesLegacy(grid, out multiRange, out categoryMultiRange);

      // A grid whose body rows are all excluded yields no data cells, and the chart is left
      // untouched.
      if (multiRange.NrOfCells() <= 0)
      {
        return;
      }
     
      if (ChartExists(ChartObjectName) == false)
      {
        Delete();
        return;
      }

      // No changes are written to the spread sheet as long as Worksheet.Protected is not initialized
      // because this fact means that no protection checks were done yet.
      // As soon as Worksheet.Protected is initialized we can ckeck for protection.
      if (Worksheet.Protected.HasValue)
      {
        if (Worksheet.Protected.Value)
          return;
      }

      int fixedRowsAmount = grid.getFixedRowsCount();
      int fixedColumsmAmount = grid.getFixedColumnsCount();

      Chart.ChartWizard(multiRange.GetXlRange(), Type.Missing, Type.Missing, /* mRows - as we always write the same we can ignore it */ CrChartPlotByType.xlColumns,
        fixedColumsmAmount, fixedRowsAmount, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

      // A blank chart after the wizard means no data was placed. An error message is queued and
      // category labels are not written.
      if (Chart.IsBlank())
      {
        var messageNumber = 108003;
        var pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageNumber);
        EaSession.Instance.Messenger.Add(pMessengerConfig, null);
        return;
      }

      // With no category cells, the wizard result stands without explicit category labels.
      if (categoryMultiRange.NrOfCells() <= 0)
      {
        return;
      }

      // try the category values sets excpt when we have a pie chart
      try
      {
        Chart.TrySetCategoryLabelRange(categoryMultiRange.GetXlRange());
      }
      catch (COMException ex)
      {
        // Only this one COM error code is turned into a logged message for the user. Any other COM
        // error propagates to the caller.
        if (ex.ErrorCode == -2146827284)
        {
          // out of memory exception
          CoLogger.Write(ex, CoLogger.Severity.Error, null);

          var messageNumber = 108003;
          var pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageNumber);
          EaSession.Instance.Messenger.Add(pMessengerConfig, null);
        }
        else
        {
          throw;
        }
      }
    }

    /// <summary>
    /// Walks the body rows below the fixed rows and splits the grid's full column span at each run
    /// of excluded rows. Note that lastRowIncluded actually holds whether the previous row was
    /// excluded. A block closes when an excluded row follows a kept row, or at the last row. Its
    /// fixed columns form the category range.
    /// </summary>
    private void CalculateChartRangesLegacy(ICrGrid grid, out EaMultiRange multiRange, out EaMultiRange categoryMultiRange)
    {
      var gridRange = Grid.EaRange;
      EaWorksheet worksheet = Grid.EaRange.Worksheet;

      int rowsCount = grid.getRowsCount();
      int fixedRowsAmount = grid.getFixedRowsCount();
      int fixedColumsmAmount = grid.getFixedColumnsCount();

      int r1 = gridRange.P.Row;
      int c1 = gridRange.P.Col;
      int c2 = gridRange.Q.Col;

      multiRange = new EaMultiRange();
      categoryMultiRange = new EaMultiRange();

      int rowStartIndex = 0;
      bool lastRowIncluded = false;
      var isFirstRow = true;
      CrChartHelper.ExcludeType excludeType = default;

      for (int sec3RowNr = fixedRowsAmount; sec3RowNr < rowsCount; sec3RowNr++)
      {
        var isRowToBeExcluded = CrChartHelper.IsRowToBeExcluded(grid, fixedColumsmAmount, sec3RowNr, out excludeType);

        // Example: r1 = 10, 2 fixed rows, body rows 2 to 5, row 4 excluded. At row 4 the block 10
        // to 13 is closed; it includes the header rows for the wizard. Its labels run from row 12
        // to 13. Row 5 then starts and ends the block 15 to 15.
        if (isRowToBeExcluded == true && lastRowIncluded == false)
        {
          var leftCell = new EaCell(r1 + rowStartIndex, c1, worksheet);
          var rightCell = new EaCell(r1 + sec3RowNr - 1, c2, worksheet);
          multiRange.AddRange(new EaRange(leftCell, rightCell));

          EaCell leftLabelCell = leftCell;
          bool skipRange = false;
          if (isFirstRow)
          {
            // The first block starts at the grid's top row. If it holds only fixed rows, because
            // the first body row is excluded, there are no label cells, for example (11 - 10 - 2 +
            // 1 = 0).
            if (rightCell.Row - leftCell.Row - fixedRowsAmount + 1 == 0)
            {
              // no labels are included at all
              skipRange = true;
            }
            else
            {
              // don't add fixedColums from top!
              leftLabelCell = new EaCell(leftCell.Row + fixedRowsAmount, leftCell.Col);
            }
            isFirstRow = false;
          }

          if (!skipRange)
          {
            var rightLabelCell = new EaCell(rightCell.Row, leftCell.Col + fixedColumsmAmount - 1, worksheet);
            categoryMultiRange.AddRange(new EaRange(leftLabelCell, rightLabelCell));
          }
        }

        // The previous row was excluded and this one is kept, so a new block starts here.
        if (lastRowIncluded == true && isRowToBeExcluded == false)
        {
          rowStartIndex = sec3RowNr;
        }

        // last row
        if (sec3RowNr == rowsCount - 1 && isRowToBeExcluded == false)
        {
          var leftCell = new EaCell(r1 + rowStartIndex, c1, worksheet);
          var rightCell = new EaCell(r1 + sec3RowNr, c2, worksheet);

          multiRange.AddRange(new EaRange(leftCell, rightCell));

          var rightLabelCell = new EaCell(rightCell.Row, leftCell.Col + fixedColumsmAmount - 1, worksheet);
          EaCell leftLabelCell = leftCell;
          if (isFirstRow)
          {
            // don't add fixedColums from top!
            leftLabelCell = new EaCell(leftCell.Row + fixedRowsAmount, leftCell.Col);
          }
          categoryMultiRange.AddRange(new EaRange(leftLabelCell, rightLabelCell));
        }

        lastRowIncluded = isRowToBeExcluded;
      }
    }

    /// <summary>
    /// Checks if the chart type has changed since it was recalculated last time.
    /// </summary>
    /// <returns></returns>
    private bool HasChartTypeChanged()
    {
      if (Chart == null)
      {
        return false;
      }

      // Only a switch between bubble and non-bubble is tracked. Changing between two non-bubble
      // types returns false. The field is updated, so a second call reports no change.
      if (Chart.IsBubbleChart == _isBubbleChart)
      {
        return false;
      }

      _isBubbleChart = Chart.IsBubbleChart;

      return true;
    }

    /// <summary>
    /// Main range calculation. It restores pending levels, builds series by columns or rows, and
    /// skips writing on a protected sheet. It then adds or updates each series against the mapper,
    /// removes chart series no longer used, compacts the mapped indices, sets series types and axis
    /// groups, and writes category labels.
    /// </summary>
    private void GetChartRangeFromGridRange()
    {
      var debug = CoLogger.IsLogged(CoLogger.Severity.Verbose);
      if (debug)
      {
        CoTicker.StaticNextEntry("Started chart ranges creation for " + ChartObjectNameWithSheet, CoLogger.Severity.Verbose);
      }

      // The flag is cleared even on older Office versions, where the captured levels are not
      // written back.
      if (_isCleaning)
      {
        _isCleaning = false;

        if (CrCofGlobals.CofApplication != null &&
            (CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013))
        {
          Chart.SeriesNameLevel = _seriesNameLevel;
          Chart.CategoryLabelLevel = _categoryLabelLevel;
        }
      }

      var grid = Grid.Grid;

      EaMultiRange categoryMultiRange;
      List<EaChartSeries> seriesCollection;
      // After a workbook open the stored plot-by decides the layout; otherwise the chart's current
      // setting does. By rows, each body row becomes a series. Any other value makes each value
      // column a series. The filter indices are discarded.
      var plotBy = _isRefreshAfterOpen ? _plotBy : Chart.PlotBy;
      if (plotBy == CrChartPlotByType.xlRows)
      {
        // plot by rows
        CalculateChartRangesPlotByRows(grid, out categoryMultiRange, out _, out seriesCollection);
      }
      else
      {
        CalculateChartRanges(grid, out categoryMultiRange, out _, out seriesCollection);
      }

      // Stored for UpdateNumberFormatsOfDataTable before the protection check, so it is set even
      // when nothing is written.
      SeriesCollection = seriesCollection;

      if (_isRefreshAfterOpen)
      {
        _isRefreshAfterOpen = false;

        if (CrCofGlobals.CofApplication != null
            && (CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013))
        {
          // For unknown reasons after rewritting the whole series the changing of some chart properties does not have any effect in the charts.
          // Therefor we need to reapply the chart properties here again.
          Chart.SeriesNameLevel = _seriesNameLevel;
          Chart.CategoryLabelLevel = _categoryLabelLevel;

          Chart.PlotBy = plotBy;
        }
      }


      if (debug)
      {
        CoTicker.StaticNextEntry("Finished chart ranges calculation for " + ChartObjectNameWithSheet, CoLogger.Severity.Verbose);
      }

      // No changes are written to the spread sheet as long as Worksheet.Protected is not initialized
      // because this fact means that no protection checks were done yet.
      // As soon as Worksheet.Protected is initialized we can ckeck for protection.
      if (Worksheet.Protected.HasValue)
      {
        if (Worksheet.Protected.Value)
          return;
      }

      // Keyed by the chart series index that results from the add or update. RemoveUnusedSeries
      // uses both collections to keep these series and renumber them.
      var usedSeries = new Dictionary<int, EaChartSeries>();
      var usedSeriesIndexList = new HashSet<int>();

      if (seriesCollection != null && seriesCollection.Count > 0)
      {
        if (ChartExists(ChartObjectName) == true)
        {
          try
          {
            // re-add all series in addition to the None series with parent id 1
            // in order to sync with index
            int seriesIndex = 1;

            _chartGridMapper.UpdateMappingList(seriesCollection);

            // Blankness is captured once before the loop. On a blank chart every series is added,
            // including those the mapper already knows.
            bool isBlank = Chart.IsBlank();

            // sort series
            seriesCollection = seriesCollection
              .OrderBy(x => _chartGridMapper.GetSeriesIndex(x.CellRefKey))
              .ToList();

            // Series are processed in order of their mapped index, so known series are updated in
            // their existing slots. Unmapped series have index -1 and therefore come first.
            foreach (var series in seriesCollection)
            {
              // A series without values is neither counted nor mapped, so its old chart series
              // counts as unused and is removed.
              if (series.HasValues())
              {
                bool newSeriesAdded = false;

                // look for cell-ref-key in chart mapping list
                var id = _chartGridMapper.GetSeriesIndex(series.CellRefKey);
                // For a new series the running counter is only a placeholder; the index AddSeries
                // returns replaces it.
                if (id == -1)
                {
                  id = seriesIndex;
                  newSeriesAdded = true;
                }

                // add or replace
                if (isBlank | newSeriesAdded)
                {
                  // The non-short-circuit | evaluates both flags; either one sends the series to
                  // AddSeries. Otherwise UpdateSeries keeps the existing series and its user
                  // changes in place, with AddSeries as the fallback when the update returns
                  // false.
                  id = Chart.AddSeries(series);
                }
                else
                {
                  // change series if values of these cells are changed
                  // and keep series properties as well as user changes in place
                  if (Chart.UpdateSeries(id, series) == false)
                  {
                    // if update did not work replace series
                    id = Chart.AddSeries(series);
                  }
                }

                usedSeriesIndexList.Add(id);
                usedSeries[id] = series;

                // Overwrites any earlier mapping for this header key with the index the chart
                // actually used.
                _chartGridMapper.AddMapping(series.CellRefKey,
                    series.CharacteristicMemberDescription,
                    series.CharacteristicDescription,
                    series.NameAsSheetAddress,
                    id);

                ++seriesIndex;

                // The counter is incremented after each series, so the loop stops right after the
                // 255th series.
                if (CheckTooManySeries(seriesIndex))
                {
                  break;
                }
              }
            }

            _chartGridMapper.PrintMappingInformation();

            // The first fill of a new chart sets both pending levels to All.
            if (_isCreated)
            {
              _isCreated = false;
              _seriesNameLevel = CrChartSeriesNameLevel.xlSeriesNameLevelAll;
              _categoryLabelLevel = CrChartCategoryLabelLevel.xlCategoryLabelLevelAll;
            }
          }
          catch (COMException ex)
          {
            var messageNumber = 108003;

            var pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageNumber)
            {
              Exception = ex
            };
            EaSession.Instance.Messenger.Add(pMessengerConfig, null);
          }

          // the chart as COFMAP to delete old series
          RemoveUnusedSeries(usedSeriesIndexList, usedSeries);

          // Runs after RemoveUnusedSeries has compacted the mapped indices, so type and axis
          // updates address the right series.
          UpdateChartSeriesTypeAndAxisGroup(seriesCollection);
          
          var categoryLabelRange = categoryMultiRange.GetXlRange();
          // Labels are written only when the chart holds data and the range is not empty.
          // Otherwise the category label range is cleared with null.
          if (!Chart.IsBlank() && categoryLabelRange != null && categoryLabelRange.Count > 0)
          {
            // write category ranges
            // we wrap this in a try catch directly, because we can detect here directly that for this chart a crash is caused
            // and the user should not retry it
            try
            {
              Chart.TrySetCategoryLabelRange(categoryLabelRange);
              // Warns when label cells are blank because repeated member texts are hidden.
              CheckForPossibleWrongCategoryLabels(categoryMultiRange);
            }
            catch (COMException ex)
            {
              if (ex.ErrorCode == -2146827284)
              {
                CoLogger.Write(ex, CoLogger.Severity.Error);

                var messageNumber = 108003;
                var pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageNumber);
                EaSession.Instance.Messenger.Add(pMessengerConfig, null);
              }
              else
              {
                throw;
              }
            }
          }
          else
          {
            // set empty category range
            Chart.TrySetCategoryLabelRange(null);
          }
        }
        else
        {
          // The chart is no longer on the sheet, so the item deletes itself.
          Delete();
        }
      }
      else if (Chart.IsBubbleChart)
      {
        // For a bubble chart this also covers grids with fewer than three value series that hold
        // values, since the bubble conversion then returns no series.
        int pMessageNumber = 111012;
        var pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, pMessageNumber);
        EaSession.Instance.Messenger.Add(pMessengerConfig);
      }
      else
      {
        var messageText = CoLanguageOptions.GetLocalizedText("msg.chart.noData", "Chart '{0}' calculation prevented. Referenced Crosstab does not contain any data.", ChartObjectName);
        CoMessengerConfig pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageText);
        EaSession.Instance.Messenger.Add(pMessengerConfig);
        // All series are removed, so the chart no longer shows outdated data.
        Chart.RemoveAllSeries();
      }
      if (debug)
      {
        CoTicker.StaticNextEntry("Finished chart ranges creation for " + ChartObjectNameWithSheet, CoLogger.Severity.Verbose);
      }
    }

    /// <summary>
    /// Removes chart series whose index is not in the used set, then shifts each remaining mapped
    /// index down by the number of removed indices below it. Example: used {1, 3, 4} and removed
    /// [2] give 1 to 1, 3 to 2, and 4 to 3.
    /// </summary>
    private void RemoveUnusedSeries(HashSet<int> usedSeriesIndexList, Dictionary<int, EaChartSeries> usedSeries)
    {
      List<int> removedSeries = Chart.RemoveUnusedSeries(usedSeriesIndexList);

      foreach (var seriesIndex in usedSeriesIndexList)
      {
        // Decrease usedSeriesIndex by number of removed indexes before the current usedSeriesIndex 
        var removedCount = removedSeries.Count(x => x < seriesIndex);
        var decreasedSeriesIndex = seriesIndex - removedCount;

        // Update Mapping with decreasedSeriesIndex
        EaChartSeries series = usedSeries[seriesIndex];
        _chartGridMapper.AddMapping(series.CellRefKey, series.CharacteristicMemberDescription, series.CharacteristicDescription, series.NameAsSheetAddress, decreasedSeriesIndex);
      }
    }

    /// <summary>
    /// Re-sorts by the compacted mapping and passes each series' own type and axis group to the
    /// chart at its mapped index.
    /// </summary>
    private void UpdateChartSeriesTypeAndAxisGroup(List<EaChartSeries> seriesCollection)
    {
      seriesCollection = seriesCollection
        .OrderBy(x => _chartGridMapper.GetSeriesIndex(x.CellRefKey))
        .ToList();

      foreach (var series in seriesCollection)
      {
        var seriesIndex = _chartGridMapper.GetSeriesIndex(series.CellRefKey);
        Chart.UpdateChartSeriesTypeAndAxisGroup(seriesIndex, series);
      }
    }

    /// <summary>
    /// Skipped while the grid repeats member texts. Otherwise only the top-left cell of each
    /// category range is checked. The first blank one queues a single message naming the chart and
    /// the Repeat Members option, and the check stops.
    /// </summary>
    private void CheckForPossibleWrongCategoryLabels(EaMultiRange iCategoryLabelRange)
    {
      if (Grid.DisplayRepeatedTexts.BoolValue)
      {
        return;
      }

      foreach (var eaRange in iCategoryLabelRange.RangeList)
      {
        if (string.IsNullOrWhiteSpace(eaRange.GetXlRange().GetCell(0, 0).Text.ToString()))
        {
          int pMessageNumber = 111015;
          var pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, pMessageNumber)
          {
            Var1 = ChartObjectName,
            Var2 = CoLanguageOptions.GetLocalizedText("chk.RepeatHeaderText", "Repeat Members")
          };
          EaSession.Instance.Messenger.Add(pMessengerConfig);

          return;
        }
      }
    }

    /// <summary>
    /// Example: after the 255th series the counter is 256, so the result is true and the message
    /// carries the item key and the limit.
    /// </summary>
    private bool CheckTooManySeries(int seriesIndex)
    {
      bool result = seriesIndex > MaxChartSeries;
      if (result)
      {
        int pMessageNumber = 103049;
        var pMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, pMessageNumber)
        {
          Var1 = Key.StringValue,
          Var2 = MaxChartSeries
        };
        EaSession.Instance.Messenger.Add(pMessengerConfig);
      }
      return result;
    }

    /// <summary>
    /// Replaces the series with one bubble series per row of each category range, with the header
    /// taken from that row's category cells. X, Y and bubble size are the cells in the same row in
    /// the columns of the first three original series, taken from the bottom-right cell of each
    /// one's first value range. Example: value columns E, F and G, row 12 give X = E12, Y = F12 and
    /// size = G12. Without three series holding values, no series are produced; series after the
    /// third are ignored.
    /// </summary>
    private void ConvertRangesForBubbleChart(EaMultiRange categoryMultiRange, ref List<EaChartSeries> oSeriesCollection)
    {
      var newSeriesCollection = new List<EaChartSeries>();

      foreach (EaRange range in categoryMultiRange.RangeList)
      {
        int cellCount = range.Q.Row - range.P.Row + 1;
        int index = 0;
        while (index < cellCount)
        {
          // create bubble chart series
          var bubbleChartSeries = new EaBubbleChartSeries();

          // create header
          EaCell startCell = range.P;
          int headerRowIndex = startCell.Row + index;
          CreateHeaderRange(headerRowIndex, startCell.Col, headerRowIndex, range.Q.Col, range.Worksheet, bubbleChartSeries);

          if (oSeriesCollection.Count >= 3 &&
              oSeriesCollection[0] != null && oSeriesCollection[0].HasValues() &&
              oSeriesCollection[1] != null && oSeriesCollection[1].HasValues() &&
              oSeriesCollection[2] != null && oSeriesCollection[2].HasValues())
          {
            startCell = oSeriesCollection[0].ValuesRanges.RangeList[0].Q;
            bubbleChartSeries.XValuesRange = CreateRange(headerRowIndex, startCell.Col, headerRowIndex, startCell.Col, range.Worksheet);

            startCell = oSeriesCollection[1].ValuesRanges.RangeList[0].Q;
            bubbleChartSeries.YValuesRange = CreateRange(headerRowIndex, startCell.Col, headerRowIndex, startCell.Col, range.Worksheet);

            startCell = oSeriesCollection[2].ValuesRanges.RangeList[0].Q;
            bubbleChartSeries.BubblesSizesRange = CreateRange(headerRowIndex, startCell.Col, headerRowIndex, startCell.Col, range.Worksheet);

            newSeriesCollection.Add(bubbleChartSeries);
          }

          index++;
        }
      }

      oSeriesCollection = newSeriesCollection;
    }


    /// <summary>
    /// Builds one series per value column. The header comes from the fixed rows above the column,
    /// and the values are the column's kept body rows, grouped into contiguous blocks. Categories
    /// are the fixed columns of the same rows. Total rows other than the last are collected in
    /// filterCategoryIndices.
    /// </summary>
    private void CalculateChartRanges(ICrGrid grid, out EaMultiRange categoryMultiRange, out List<int> filterCategoryIndices, out List<EaChartSeries> seriesCollection)
    {
      _isBubbleChart = false;

      var gridRange = Grid.EaRange;
      EaWorksheet worksheet = Grid.EaRange.Worksheet;

      int r1 = gridRange.P.Row;
      int c1 = gridRange.P.Col;
      int colsCount = grid.getColumnsCount();
      int rowsCount = grid.getRowsCount();
      int fixedRowsCount = grid.getFixedRowsCount();
      int fixedColumnsCount = grid.getFixedColumnsCount();

      categoryMultiRange = new EaMultiRange();
      seriesCollection = new List<EaChartSeries>();
      filterCategoryIndices = new List<int>();

      // Example: 5 grid columns with 1 fixed column give 4 candidate series. No value columns
      // means empty results.
      int amountOfSeries = colsCount - fixedColumnsCount;

      if (amountOfSeries <= 0)
      {
        return;
      }

      var notableRows = new List<int>();
      CrChartHelper.ExcludeType excludeType = default;

      if (rowsCount - fixedRowsCount > 0)
      {
        for (int rowIndex = fixedRowsCount; rowIndex < rowsCount; rowIndex++)
        {
          var isRowToBeExcluded = CrChartHelper.IsRowToBeExcluded(grid, fixedColumnsCount, rowIndex, out excludeType);

          if (!isRowToBeExcluded)
          {
            notableRows.Add(rowIndex);
          }
          else if (excludeType == CrChartHelper.ExcludeType.TOTALLINE && rowIndex != rowsCount - 1)
          {
            // filter total rows, as these are needed for pie charts as category values
            // for all other chart types totals should be ignored in chart rows and cat rows
            filterCategoryIndices.Add(rowIndex);
          }
        }
      }

      if (notableRows.Count == 0)
      {
        return;
      }

      // Excluded column indices are grid column numbers, so they are compared with the fixed
      // column count plus the offset.
      List<int> filteredColIndices = CrChartHelper.CheckForExcludedColumns(grid, notableRows);

      //create empty chart series

      for (int colOffset = 0; colOffset < amountOfSeries; colOffset++)
      {
        // create series
        seriesCollection.Add(new EaChartSeries());

        // A placeholder series is also added for a filtered column, so seriesCollection[colOffset]
        // keeps matching its column. These placeholders are removed after the ranges are built.
        if (filteredColIndices.Contains(grid.getFixedColumnsCount() + colOffset))
        {
          continue;
        }

        // create header
        int colIndex = GetInSheetSec4ColIndex(grid)
                        + colOffset;
        // The header runs from the grid's top row r1 down to the last fixed row, within the series
        // column. Example: r1 = 10 and 2 fixed rows give rows 10 to 11.
        int rowIndex = GetInSheetSec4RowIndex(grid) - 1;

        CreateHeaderRange(r1, colIndex, rowIndex, colIndex, worksheet, seriesCollection[colOffset]);
      }

      // create series values
      for (int i = 0; i < seriesCollection.Count; i++)
      {
        if (filteredColIndices.Contains(grid.getFixedColumnsCount() + i))
        {
          continue;
        }

        int valueIndex = GetInSheetSec4ColIndex(grid)
                          + i;

        AddRangesFromSeriesCollection(gridRange, seriesCollection[i].ValuesRanges, notableRows, valueIndex, valueIndex, worksheet);
      }

      //create categories

      int categoryColIndex = GetInSheetSec4ColIndex(grid) - 1;

      // The category range spans from the grid's first column to the last fixed column, over the
      // same row blocks as the values.
      AddRangesFromSeriesCollection(gridRange, categoryMultiRange, notableRows, c1, categoryColIndex, worksheet);

      // Removal runs backwards so that removing an entry does not shift the indices still to be
      // checked.
      for (int i = seriesCollection.Count - 1; i > -1; i--)
      {
        if (filteredColIndices.Contains(grid.getFixedColumnsCount() + i))
        {
          seriesCollection.RemoveAt(i);
        }
      }

      if (Chart.IsBubbleChart)
      {
        ConvertRangesForBubbleChart(categoryMultiRange, ref seriesCollection);
        _isBubbleChart = true;
      }
    }

    /// <summary>
    /// Builds one series per kept body row. The header is that row's fixed-column cells, and the
    /// values are one single-cell range for each unfiltered value cell in the row. Categories are
    /// the fixed-row cells above each unfiltered value column. The bubble conversion runs on these
    /// category ranges as well.
    /// </summary>
    private void CalculateChartRangesPlotByRows(ICrGrid grid, out EaMultiRange categoryMultiRange,
                                                out List<int> filterCategoryIndices, out List<EaChartSeries> seriesCollection)
    {
      _isBubbleChart = false;

      var gridRange = Grid.EaRange;
      EaWorksheet worksheet = Grid.EaRange.Worksheet;

      int r1 = gridRange.P.Row;
      int c1 = gridRange.P.Col;
      int colsCount = grid.getColumnsCount();
      int rowsCount = grid.getRowsCount();
      int fixedRowsCount = grid.getFixedRowsCount();
      int fixedColumnsCount = grid.getFixedColumnsCount();

      categoryMultiRange = new EaMultiRange();
      seriesCollection = new List<EaChartSeries>();
      filterCategoryIndices = new List<int>();

      int amountOfSeries = colsCount - fixedColumnsCount;
      int amountOfRows = rowsCount - fixedRowsCount;

      var notableRows = new List<int>();
      CrChartHelper.ExcludeType excludeType = default;

      if (amountOfRows > 0)
      {
        for (int rowIndex = fixedRowsCount; rowIndex < rowsCount; rowIndex++)
        {
          var isRowToBeExcluded = CrChartHelper.IsRowToBeExcluded(grid, fixedColumnsCount, rowIndex, out excludeType);

          if (!isRowToBeExcluded)
          {
            notableRows.Add(rowIndex);
          }
          else if (excludeType == CrChartHelper.ExcludeType.TOTALLINE && rowIndex != rowsCount - 1)
          {
            // filter total rows, as these are needed for pie charts as category values
            // for all other chart types totals should be ignored in chart rows and cat rows
            filterCategoryIndices.Add(rowIndex);
          }
        }
      }

      if (notableRows.Count == 0)
      {
        return;
      }

      List<int> filteredColIndices = CrChartHelper.CheckForExcludedColumns(grid, notableRows);

      //create empty chart series
      for (int rowOffset = 0; rowOffset < notableRows.Count; rowOffset++)
      {
        // create series
        seriesCollection.Add(new EaChartSeries());

        // create header
        var headerRowIndex = r1 + notableRows[rowOffset];
        var headerColIndex = c1;
        var headerRowIndex2 = headerRowIndex;
        var headerColIndex2 = c1 + fixedColumnsCount - 1;
        CreateHeaderRange(headerRowIndex, headerColIndex, headerRowIndex2, headerColIndex2, worksheet, seriesCollection[rowOffset]);

        // create series values
        for (int colOffset = 0; colOffset < amountOfSeries; colOffset++)
        {
          if (filteredColIndices.Contains(grid.getFixedColumnsCount() + colOffset))
          {
            continue;
          }

          var colIndex = GetInSheetSec4ColIndex(grid)
                          + colOffset;
          var rowIndex = headerRowIndex;

          // Each value cell has a different top-left cell, so every call adds a new single-cell
          // range rather than changing an existing one.
          AddOrChangeRange(seriesCollection[rowOffset].ValuesRanges, rowIndex, colIndex, rowIndex, colIndex, worksheet);
        }
      }

      //create categories
      for (int colOffset = 0; colOffset < amountOfSeries; colOffset++)
      {
        if (filteredColIndices.Contains(grid.getFixedColumnsCount() + colOffset))
        {
          continue;
        }

        var categoryColIndex = c1 + fixedColumnsCount + colOffset;
        var categoryRowIndex = r1;
        var categoryRowIndex2 = r1 + fixedRowsCount - 1;

        AddOrChangeRange(categoryMultiRange, categoryRowIndex, categoryColIndex, categoryRowIndex2, categoryColIndex, worksheet);
      }

      if (Chart.IsBubbleChart)
      {
        ConvertRangesForBubbleChart(categoryMultiRange, ref seriesCollection);
        _isBubbleChart = true;
      }
    }

    /// <summary>
    /// Merges consecutive grid row indices into sheet ranges over the given columns and requires at
    /// least one index. Example: indices [2, 3, 5, 6] with r1 = 10 first add row 12, then widen it
    /// to rows 12 to 13 because 4 is missing. They then add row 15 and widen it to rows 15 to 16.
    /// </summary>
    private void AddRangesFromSeriesCollection(EaRange gridRange, EaMultiRange multiRange, List<int> notableSeriesIndices,
                                               int seriesColIndexStart, int seriesColIndexEnd, EaWorksheet worksheet)
    {
      int r1 = gridRange.P.Row;
      int rowStartIndex = notableSeriesIndices[0];

      for (int i = 0; i < notableSeriesIndices.Count; i++)
      {
        var currentIndex = notableSeriesIndices[i];

        var rowCreatesNewRange =
          i != notableSeriesIndices.Count - 1
          && (currentIndex + 1) != notableSeriesIndices[i + 1];

        if (rowCreatesNewRange)
        {
          AddOrChangeRange(multiRange, r1 + rowStartIndex, seriesColIndexStart, r1 + notableSeriesIndices[i], seriesColIndexEnd, worksheet);
          rowStartIndex = notableSeriesIndices[i + 1];
        }
        else
        {
          AddOrChangeRange(multiRange, r1 + rowStartIndex, seriesColIndexStart, r1 + notableSeriesIndices[i], seriesColIndexEnd, worksheet);
        }
      }
    }

    /// <summary>
    /// First sheet row of the body area. Example: a grid starting at row 10 with 2 fixed rows gives
    /// row 12.
    /// </summary>
    private int GetInSheetSec4RowIndex(ICrGrid grid)
    {
      return Grid.EaRange.P.Row + grid.getFixedRowsCount();
    }

    /// <summary>
    /// First sheet column of the value area, that is, the grid's left column plus the fixed column
    /// count.
    /// </summary>
    private int GetInSheetSec4ColIndex(ICrGrid grid)
    {
      return Grid.EaRange.P.Col + grid.getFixedColumnsCount();
    }

    /// <summary>
    /// Reversed bounds collapse to a single row or column. Each cell is read from the grid by
    /// subtracting the grid's top-left sheet position. Names, texts and member texts are collected
    /// in row-major order. Example: two header cells give "A_x_][_B_y". A cell without a tuple
    /// element contributes just "_" to the key.
    /// </summary>
    private void CreateHeaderRange(int rowIndex1, int colIndex1, int rowIndex2, int coldIndex2, EaWorksheet worksheet, EaChartSeries chartSeries)
    {
      string nameAsSheetAddress = string.Empty;
      string charcteristicDescription = string.Empty; //added for mapping by excel formula
      string charcteristicMemberDescription = string.Empty; //added for mapping by excel formula

      if (rowIndex2 < rowIndex1)
      {
        rowIndex2 = rowIndex1;
      }
      if (coldIndex2 < colIndex1)
      {
        coldIndex2 = colIndex1;
      }

      for (int rowIndex = rowIndex1; rowIndex <= rowIndex2; rowIndex++)
      for (int colIndex = colIndex1; colIndex <= coldIndex2; colIndex++)
      {
        var cell = Grid.Grid.getCell(colIndex - Grid.EaRange.P.Col, rowIndex - Grid.EaRange.P.Row) as ICrTupleElementCell;
        var characteristic = cell?.TupleElement?.getCharacteristic();
        var charactristicMember = cell?.TupleElement?.getCharacteristicMember();

        // Header cells are joined with "_][_". This key maps a series to its chart index across
        // refreshes, so changing the format breaks existing mappings.
        nameAsSheetAddress += characteristic?.getName() + "_" + charactristicMember?.getName();
        charcteristicDescription += characteristic?.getText();
        charcteristicMemberDescription += charactristicMember?.getText();

        if (rowIndex < rowIndex2 || colIndex < coldIndex2)
        {
          nameAsSheetAddress += "_][_";
          charcteristicDescription += "_][_";
          charcteristicMemberDescription += "_][_";
        }
      }

      chartSeries.CellRefKey = nameAsSheetAddress;
      chartSeries.CharacteristicDescription = charcteristicDescription;
      chartSeries.CharacteristicMemberDescription = charcteristicMemberDescription;
      chartSeries.HeaderRange = CreateRange(rowIndex1, colIndex1, rowIndex2, coldIndex2, worksheet);
    }

    private EaRange CreateRange(int rowIndex1, int colIndex1, int rowIndex2, int coldIndex2, EaWorksheet worksheet)
    {
      EaCell cell1 = new EaCell(rowIndex1, colIndex1, worksheet);
      EaCell cell2 = new EaCell(rowIndex2, coldIndex2, worksheet);
      return new EaRange(cell1, cell2);
    }

    /// <summary>
    /// Mutates the range in place, so the multirange keeps the same entry with new bounds.
    /// </summary>
    private void ChangeRange(EaRange range, int rowIndex1, int colIndex1, int rowIndex2, int colIndex2, EaWorksheet worksheet)
    {
      EaCell cell1 = new EaCell(rowIndex1, colIndex1, worksheet);
      EaCell cell2 = new EaCell(rowIndex2, colIndex2, worksheet);

      range.P = cell1;
      range.Q = cell2;
    }

    /// <summary>
    /// Matches on the top-left cell only, regardless of the bottom-right corner.
    /// </summary>
    private EaRange GetRange(EaMultiRange multiRange, int rowIndex, int colIndex)
    {
      foreach (var range in multiRange.RangeList)
      {
        if (range.P.Row == rowIndex && range.P.Col == colIndex)
        {
          return range;
        }
      }

      return null;
    }

    private void AddRange(EaMultiRange multiRange, int rowIndex1, int colIndex1, int rowIndex2, int colIndex2, EaWorksheet worksheet)
    {
      EaRange range = CreateRange(rowIndex1, colIndex1, rowIndex2, colIndex2, worksheet);
      multiRange.AddRange(range);
    }

    /// <summary>
    /// Negative indices are ignored. An existing range with the same top-left cell is reshaped,
    /// which is how AddRangesFromSeriesCollection widens a block as its rows accumulate.
    /// </summary>
    private void AddOrChangeRange(EaMultiRange multiRange, int rowIndex1, int colIndex1, int rowIndex2, int colIndex2, EaWorksheet worksheet)
    {
      if (rowIndex1 < 0 || rowIndex2 < 0 || colIndex1 < 0 || colIndex2 < 0)
      {
        return;
      }

      var range = GetRange(multiRange, rowIndex1, colIndex1);
      if (range == null)
      {
        AddRange(multiRange, rowIndex1, colIndex1, rowIndex2, colIndex2, worksheet);
      }
      else
      {
        ChangeRange(range, rowIndex1, colIndex1, rowIndex2, colIndex2, worksheet);
      }
    }

    /// <summary>
    /// As a side effect Chart may be replaced or set to null.
    /// </summary>
    protected bool ChartExists(string chartObjectName)
    {
      GetChart(chartObjectName);
      return Chart != null;
    }

    /// <summary>
    /// Get chart from workbook and update chart ref in model.
    /// </summary>
    /// <param name="chartObjectName"></param>
    protected void GetChart(string chartObjectName)
    {
      // Once Chart is null it is never acquired again here, even if a chart of that name exists. A
      // missing sheet chart detaches the handlers and clears Chart. The same object is left as it
      // is. A different object takes over the handlers and its name is stored.
      var chartObject = Worksheet.Worksheet.GetChart(chartObjectName);

      if (Chart == null)
        return;

      if (chartObject == null)
      {
        Chart.ActivateEvent -= EhChartActivated;
        Chart.DeActivateEvent -= EhChartDeActivated;
        Chart = null;
        return;
      }

      if (Chart == chartObject)
      {
        return;
      }

      Chart.ActivateEvent -= EhChartActivated;
      Chart.DeActivateEvent -= EhChartDeActivated;

      Chart = chartObject;
      ChartObjectName = Chart.ChartObjectName;

      Chart.ActivateEvent += EhChartActivated;
      Chart.DeActivateEvent += EhChartDeActivated;
    }

    /// <summary>
    /// Reads the value of the first value cell of each series and writes it back unchanged. Any
    /// failure is only logged.
    /// </summary>
    public void UpdateNumberFormatsOfDataTable()
    {
      // because of a bug we need to edit the range content to enable auto number format for the data table

      if (Chart.HasDataTable == false || SeriesCollection == null)
      {
        return;
      }

      var editRanges = new EaMultiRange();

      // add first cell of value ranges, for D1
      foreach (EaChartSeries series in SeriesCollection)
      {
        var valueRanges = series.ValuesRanges?.RangeList;

        if (valueRanges != null && valueRanges.Count > 0)
        {
          EaCell cell = valueRanges[0].P;

          editRanges.AddRange(new EaRange(cell, cell));
        }
      }

      try
      {
        IRange xlTargetRange = editRanges.GetXlRange();

        object tempValue = xlTargetRange.Value2;
        xlTargetRange.SetValue2(tempValue);
      }
      catch (Exception ex)
      {
        CoLogger.Write("Updating NumberFormats for DataTable of Chart " + ChartObjectNameWithSheet + " fails: " + ex.Message,
          CoLogger.Severity.Error);
      }
    }

    #region serialize/deserialize

    /// <summary>
    /// Restores the saved mapping, so the first refresh after opening updates the existing chart
    /// series by index instead of adding them anew.
    /// </summary>
    public void DeserializeGridMappingInformation(XmlNode xmlNode)
    {
      _chartGridMapper.Deserialize(xmlNode);
    }

    public void SerializeGridMappingInformation(XmlWriter xmlWriter)
    {
      if(_chartGridMapper != null)
        _chartGridMapper.Serialize(xmlWriter);
    }

    #endregion

    #endregion Private Methods
  }
}
