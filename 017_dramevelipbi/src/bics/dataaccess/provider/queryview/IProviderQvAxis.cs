/*
 * Query-view axis: its Axis constant and the characteristics on it, as a raw list.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	public interface IProviderQvAxis
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getAxisName();
		
		global::java.util.List getCharacteristics();
	}
}
