/*
 * Declares a single method that maps one string to another.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	public interface IPatternSelectionSupport
	{
		string transformPatternFormat(string s);
	}
}
