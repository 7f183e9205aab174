/*
 * Outcomes of a paste; Inconclusive is value 0, so it is the default.
 */
namespace dramevel.ip.bi.pioneer.core.pasting
{
	public enum PasteResultMode
	{
		Inconclusive,
		NoValidStringPasted,
		NoMatch,
		PartialMatch,
		FullMatch
	}
}
