/*
 * Chooses whether a selector shows its actual selection or a mapped one.
 */
namespace dramevel.ip.bi.pioneer.core.selector
{
	public enum CrSelectorSelectionDisplayMode
	{
		ActualSelection,
		MappedSelection
	}
}
