/*
 * Ways a selector presents its members; values are implicit from 0, so FlatList is the default and
 * the order of members fixes every number.
 */
namespace dramevel.ip.bi.pioneer.core.selector
{
	public enum CrSelectorMemberDisplayMode
	{
		FlatList,
		Hierarchical,
		SingleLevel,
		Search,
		Range,
		Range2,
		Date,
		SingleMember,
		MemberList,
		DescriptionList,
		KeyList,
		KeyAndKeyAndCaption,
		KeyAndCaption,
		TypBasKeyAsBasKeyPlusTypTxtShort
	}
}
