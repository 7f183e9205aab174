/*
 * Gives typed access to the shared types instance and finds the grid behind a displayable model
 * object. TryGetModelItemGrid accepts a grid, a grid cell or a chart, and TryGetEaItemGrid narrows
 * the result to EaItemGrid.
 */
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using Microsoft.Win32;

namespace dramevel.ip.bi.pioneer.excel.utils {
  /// <summary>
  /// Class providing a set of useful methods for types related to the Excel add-in.
  /// </summary>
  public class EaTypes : CnTypes {
    #region static
    /// <summary>
    /// The cast throws InvalidCastException if the shared instance is not an EaTypes.
    /// </summary>
    public static new EaTypes Instance {
      get { return (EaTypes)CrTypes._instance; }
    }

    #endregion

    #region type methods

	  /// <summary>
	  /// Returns null both when no grid is found and when the grid found is not an EaItemGrid.
	  /// </summary>
	  public EaItemGrid TryGetEaItemGrid(ICoModel iDisplayable)
    {
	    return TryGetModelItemGrid(iDisplayable) as EaItemGrid;
    }

    /// <summary>
    /// A grid is returned as itself, a grid cell leads to its grid's ModelItem, and a chart to its
    /// Grid; any other object, or null, gives null.
    /// </summary>
    public override CrModelItemGrid TryGetModelItemGrid(ICoModel iDisplayable)
    {
      CrModelItemGrid lGrid = null;
      if (iDisplayable is CrModelItemGrid)
      {
        lGrid = (CrModelItemGrid)iDisplayable;
      }
      else if (iDisplayable is ICrGridCell)
      {
        lGrid = ((ICrGridCell)iDisplayable).Grid.ModelItem;
      }
      else if (iDisplayable is EaItemChart)
      {
        lGrid = ((EaItemChart)iDisplayable).Grid;
      }
      return lGrid;
    }

    #endregion
  }
}
