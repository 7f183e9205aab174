using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
  /// <summary>
  /// A planning double cell whose value is reported as NULL through its value exception.
  /// </summary>
  public class MokuRsDataCellDoublePlanningNull : MokuRsDataCellDoublePlanning
  {
    /// <summary>
    /// Keeps the given value so that it can still be planned, although the cell reports NULL.
    /// </summary>
    public MokuRsDataCellDoublePlanningNull(double value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(value, measure)
    {
    }

    public override ResultSet.ValueException getValueException()
    {
      return ResultSet.ValueException.NULL;
    }
  }
}
