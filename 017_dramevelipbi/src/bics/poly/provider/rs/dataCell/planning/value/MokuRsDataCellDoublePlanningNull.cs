using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
  /// <summary>
  /// A planning double cell whose value is reported as NULL through its value exception.
  /// </summary>
  public class MokuRsDataCellDoublePlanningNull : MokuRsDataCellDoublePlanning
  {
    public override ResultSet.ValueException getValueException()
    {
      return ResultSet.ValueException.NULL;
    }
  }
}
