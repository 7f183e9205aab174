/*
 * A one-step mapping operation that reports its outcome as a bool.
 */
namespace dramevel.ip.bi.pioneer.core.services
{
	public interface ISystemMapper
	{
		bool Map();
	}
}
