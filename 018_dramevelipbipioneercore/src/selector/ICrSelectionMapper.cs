/*
 * Holds a checked state per selector member and lets callers check, uncheck or query it.
 */
namespace dramevel.ip.bi.pioneer.core.selector
{
	public interface ICrSelectionMapper
	{
		void uncheck(ICrSelectorMember iMember);

		void check(ICrSelectorMember iMember);

		bool isChecked(ICrSelectorMember iMember);
	}
}
