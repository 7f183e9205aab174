/*
 * Gives access to the provider object behind a consumer object, typed only as object.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	public interface IObjectProviderAccess {

    object getProviderObject();
	}
}
