/*
 * Wraps a result set returned by a query view, together with the request that produced it, as a
 * provider result set. The constructor builds row and column axes from the result's tuples and
 * keeps its flat list of data cells. That list is read row by row, with a row width equal to the
 * column count. Detail requests build a new request on the same query view from the delta drills
 * in a detail access object. Each result set fetched that way is kept in a list that grows with
 * every call. A map from each data cell to its position is built on the first lookup.
 */
using System;
using System.Collections.Generic;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.provider.conn.request;
using dramevel.ip.bi.bics.poly.provider.conn.request.builder;
using dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning;
using dramevel.ip.bi.bics.poly.provider.rs.deltaDrill;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.rs{
public abstract class AbstractMokuResultSet : java.lang.Object, IMokuResultSet, IProviderResultSet, IProviderRsRefreshSupport, IProviderRsDrillOperationSupport
{
  /// <summary>
  /// Holds every result set fetched by getDetails, in call order. getLastSubResultSets returns this
  /// same list.
  /// </summary>
  private List subResultSets = new ArrayList();
  internal AbstractMokuResultSetRequest currentRequest;

  protected internal AbstractMokuResultSetRequest request
  {
    get { return currentRequest; }
   
    internal set { this.currentRequest = (value); }
  
  }
  private IPolyResultSet polyResultSet;
  private PolyAxisMap axes;
  private List dataCells;
  /// <summary>
  /// Row width used to turn a flat cell index into a column and a row. The constructor sets it to
  /// the column count, or to 1 when there are no column tuples.
  /// </summary>
  private int colSize;
  private Map baseDataCells;

  private bool hasTuples(PolyAxis a)
  {
    return !((MokuRsAxis) axes.get(a)).getTuples().isEmpty();
  }

  /// <summary>
  /// Gives the row of a flat index by integer division by the row width. For example, position 7
  /// with 3 columns gives row 2.
  /// </summary>
  public virtual int getY(int position)
  {
    int dividend = position;
    int divisor = colSize;
    return divisor == -1 ? -dividend : dividend / divisor;
  }

  public virtual AbstractMokuResultSetRequest getRequest()
  {
    return this.request;
  }

  /// <summary>
  /// Each context member of each delta drill gets fresh drillable properties with its aggregation
  /// types emptied. When the drillable has a hierarchy, level -1 is used. The properties are stored
  /// under the drillable, so a drillable seen twice keeps only the last entry. When
  /// clearAggregations is set, result aggregations are also cleared for each drill's own member.
  /// </summary>
  protected internal virtual void updateDrillNavigationProperties(MokuResultSetRequestBuilder requestBuilder, List deltaDrills, bool clearAggregations)
  {
    int clear = clearAggregations ? 1 : 0;
    Iterator iterator1 = deltaDrills.iterator();
    while (iterator1.hasNext())
    {
      MokuDeltaDrill mokuDeltaDrill = (MokuDeltaDrill) iterator1.next();
      Iterator iterator2 = mokuDeltaDrill.getContextMembers().iterator();
      while (iterator2.hasNext())
      {
        MokuDeltaDrillMember deltaDrillMember = (MokuDeltaDrillMember) iterator2.next();
        IMokuHierarchy hierarchy = deltaDrillMember.getDrillable().getHierarchy();
        IMokuDrillable drillable = deltaDrillMember.getDrillable();
        MokuDrillableProperties drillableProperties;
        if (hierarchy != null)
        {
          Integer level = Integer.valueOf(-1);
          drillableProperties = MokuDrillableProperties.newInstanceForRs(drillable, level);
        }
        else
          drillableProperties = MokuDrillableProperties.newInstanceForRs(drillable);
        drillableProperties.getAggregationTypes().clear();
        requestBuilder.getDrillableProperties().put((object) drillable, (object) drillableProperties);
      }
      if (clear != 0)
        AbstractMokuResultSet.clearAggregation(requestBuilder, mokuDeltaDrill.getMember());
    }
  }

  /// <summary>
  /// Only members whose info object is a dimension have aggregations cleared. Any other member is
  /// left as it is.
  /// </summary>
  private static void clearAggregation(MokuResultSetRequestBuilder requestBuilder, MokuDeltaDrillMember deltaDrillMember)
  {
    IMokuFilterableMember member = deltaDrillMember.getMember();
    IMokuDrillable polyInfoObject = member.getPolyInfoObject();
    if (!(polyInfoObject is IMokuDimension))
      return;
    requestBuilder.clearResultAggregations((IMokuDimension) polyInfoObject);
  }

  /// <summary>
  /// Maps each cell to its index in the list. A planning cell with a unit is keyed by its base cell
  /// instead. If two cells share a key, the later index replaces the earlier one.
  /// </summary>
  private void initBaseDataCells()
  {
    this.baseDataCells = new HashMap(this.dataCells.size());
    for (int index = 0; index < this.dataCells.size(); ++index)
    {
      IProviderRsDataCell providerRsDataCell = (IProviderRsDataCell) this.dataCells.get(index);
      if (providerRsDataCell is IMokuRsDataCellPlanningWithUnit)
        this.baseDataCells.put((object) ((IMokuRsDataCellPlanningWithUnit) providerRsDataCell).getBaseCell(), (object) new Integer(index));
      else
        this.baseDataCells.put((object) providerRsDataCell, (object) new Integer(index));
    }
  }

  public virtual MokuRsAxis getAxis(Axis axis)
  {
    return (MokuRsAxis) this.axes.get(MokuAxisUtils.fromAxis(axis));
  }

  /// <summary>
  /// Cells are stored row by row, so column 1 of row 2 with 3 columns is index 1 + 2*3 = 7. An
  /// index at or past the end of the list gives null.
  /// </summary>
  public virtual IMokuRsDataCell getDataCell(int column, int row)
  {
    int index = column + row * this.colSize;
    if (this.dataCells.size() <= index)
      return (IMokuRsDataCell) null;
    return (IMokuRsDataCell) this.dataCells.get(index);
  }

  public virtual IPolyResultSet getPolyResultSet()
  {
    return this.polyResultSet;
  }

  public AbstractMokuResultSet(IPolyResultSet resultSetData, AbstractMokuResultSetRequest request)
  {
    this.currentRequest = request;
    this.polyResultSet = resultSetData;
    this.axes = new PolyAxisMap();
    this.axes.put(PolyAxis.ROWS, (object) new MokuRsAxis(resultSetData.getTuples(PolyAxis.ROWS)));
    this.axes.put(PolyAxis.COLUMNS, (object) new MokuRsAxis(resultSetData.getTuples(PolyAxis.COLUMNS)));
    this.dataCells = resultSetData.getDataCells();
    // Using 1 when there are no columns keeps the division in getY valid and lets a column-less
    // result be read as one cell per row.
    this.colSize = ((MokuRsAxis) this.axes.get(PolyAxis.COLUMNS)).size() != 0 ? ((MokuRsAxis) this.axes.get(PolyAxis.COLUMNS)).size() : 1;
  }

  public virtual ResultSet.State getState()
  {
    return ResultSet.State.DATA_AVAILABLE;
  }

  /// <summary>
  /// With no new delta drills, an empty result with NO_DATA_AVAILABLE is returned and no query
  /// runs. Otherwise the drill navigation is set with aggregations cleared and top parents hidden.
  /// Then the drills are added and the query view is asked for the new result set, which is also
  /// stored in subResultSets.
  /// </summary>
  public virtual IProviderResultSet getDetails(IProviderRsDetailAccess context)
  {
    MokuRsDetailAccess mokuRsDetailAccess = (MokuRsDetailAccess) context;
    List deltaDrills = mokuRsDetailAccess.newDeltaDrills();
    if (deltaDrills.isEmpty())
      return (IProviderResultSet) new MokuResultSetEmpty(PolyResultSetState.NO_DATA_AVAILABLE, new MokuResultSetRequestBuilder().build());
    IMokuQueryView queryView = this.getRequest().getQueryView();
    MokuResultSetRequestBuilder requestBuilder = new MokuResultSetRequestBuilder(queryView);
    this.updateDrillNavigationProperties(requestBuilder, deltaDrills, true);
    requestBuilder.addGlobalFlag(PolyGlobalFlag.HIDE_TOP_PARENT_FOR_ALL_HIERARCHY_NAVIGATIONS);
    IMokuResultSet resultSet = queryView.getResultSet((AbstractMokuResultSetRequest) requestBuilder.addDeltaDrills(deltaDrills).build());
    this.subResultSets.add((object) resultSet);
    return (IProviderResultSet) resultSet;
  }

  public virtual IProviderRsDetailAccess createDetailAccess()
  {
    return new MokuRsDetailAccess();
  }

  public virtual IProviderRsDetailAccessCharacteristicContext createCharacteristicContext(IProviderQvCharacteristic characteristic)
  {
    return new MokuRsDetailContext((IMokuDrillable) characteristic);
  }

  /// <summary>
  /// The index map is built on the first call only, so later changes to the cell list are not seen.
  /// The result is null for a cell that is not in the map.
  /// </summary>
  public virtual Integer locateBaseDataCell(IMokuRsDataCellPlanning dataCell)
  {
    if (this.baseDataCells == null)
      this.initBaseDataCells();
    return (Integer) this.baseDataCells.get((object) dataCell);
  }

  public virtual List getDataCells()
  {
    return this.dataCells;
  }

  public virtual void clear()
  {
  }

  public virtual void refreshData()
  {
  }

  public virtual List getLastSubResultSets()
  {
    return this.subResultSets;
  }

  /// <summary>
  /// Returns false only when at least one axis has no tuples and the cell list is also empty. When
  /// both axes have tuples, it returns true even if there are no cells.
  /// </summary>
  public virtual bool containsDataCells()
  {
    int hasBothAxes = !this.hasTuples(PolyAxis.ROWS) || !this.hasTuples(PolyAxis.COLUMNS) ? 0 : 1;
    if (hasBothAxes == 0)
    {
      if (this.dataCells.isEmpty())
        return false;
    }
    return true;
  }

  /// <summary>
  /// The column is what remains after taking off the full rows. For example, position 7 with 3
  /// columns is row 2, and 7 - 2*3 gives column 1.
  /// </summary>
  public virtual int getX(int position)
  {
    return position - this.getY(position) * this.colSize;
  }

  IProviderRsAxis IProviderResultSet.getAxis(Axis axis)
  {
    return this.getAxis(axis);
  }

  IProviderRsDataCell IProviderResultSet.getDataCell(int column, int row)
  {
    return (IProviderRsDataCell) this.getDataCell(column, row);
  }
}

/// <summary>
/// A concrete result set that adds nothing to the base behaviour. It maps the IProviderResultSet
/// axis and cell lookups onto the base class methods again, since it names that interface once
/// more.
/// </summary>
public class MokuResultSet : AbstractMokuResultSet, IMokuResultSet, IProviderResultSet
{
  public MokuResultSet(IPolyResultSet resultSetData, AbstractMokuResultSetRequest request)
    : base(resultSetData, request)
  {
  }

  IProviderRsAxis IProviderResultSet.getAxis(Axis axis)
  {
    return this.getAxis(axis);
  }

  IProviderRsDataCell IProviderResultSet.getDataCell(int column, int row)
  {
    return (IProviderRsDataCell) this.getDataCell(column, row);
  }
}

}
