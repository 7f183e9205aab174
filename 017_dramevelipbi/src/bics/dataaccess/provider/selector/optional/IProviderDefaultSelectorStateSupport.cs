/*
 * Pairs a presence check with an InputStream getter for a default view.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	public interface IProviderDefaultSelectorStateSupport
	{
		bool hasDefaultView();

		global::java.io.InputStream getDefaultView();
	}
}
