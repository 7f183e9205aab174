/*
 * Single flag telling whether result alignment is supported.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvAxisResultAlignmentSupport
	{
		bool supportsResultAlignment();
	}
}
