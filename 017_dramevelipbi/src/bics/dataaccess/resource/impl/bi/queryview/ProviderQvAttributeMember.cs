/*
 * Defines a query-view attribute member that adds no behaviour of its own and only passes the sid
 * and attribute to the selector's attribute member constructor.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	using ProviderAttribute = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderAttribute;
	using ProviderAttributeMember = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderAttributeMember;

	public class ProviderQvAttributeMember : ProviderAttributeMember
	{
		public ProviderQvAttributeMember(int sid, ProviderAttribute attribute)
			: base(sid, attribute)
		{
		}
	}
}
