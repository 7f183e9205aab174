namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	/// <summary>
	/// Builds the member container of one drillable from an analytics result set.
	/// </summary>
	public interface IInaRsMemberFactory :
		dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillableMemberFactory
	{
	}
}
