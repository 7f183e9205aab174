/*
 * Declares a runtime measure whose name and text can be set and whose validity can be queried.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	public interface IMokuMeasureRuntime :
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure,
		dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime
	{
		void setName(string s);
		void setText(string s);
		bool isValid();
	}
}
