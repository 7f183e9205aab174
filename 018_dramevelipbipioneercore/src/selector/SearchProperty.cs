/*
 * Fields that a search can target; None is the last member, so the default is NameDescription.
 */
namespace dramevel.ip.bi.pioneer.core.selector
{
	public enum SearchProperty
	{
		NameDescription,
		Description,
		Name,
		Attribute,
		Owner,
		Shared,
		Space,
		None
	}
}
