/*
 * One hierarchy level, identified by its number and described by a text.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy
{
	public interface IProviderDtLevel
	{
		int getLevelNumber();

		string getLevelText();
	}

}
