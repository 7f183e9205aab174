namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	/// <summary>
	/// Denote a measure which can be selected for aggregation
	/// </summary>
	public interface IMokuAggregatable :
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure
	{

		/// <returns> <code>MokuAggregationType</code> the current aggregation type</returns>
		dramevel.ip.bi.bics.poly.provider.type.MokuAggregationType getMeasureAggregationType();
	}
}
