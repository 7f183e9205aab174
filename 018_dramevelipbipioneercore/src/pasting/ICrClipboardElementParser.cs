/*
 * Classifies one pasted text element by its operator form, such as interval, range, exclusion or a
 * comparison, and parses it into an ICrSelectionElement.
 */
namespace dramevel.ip.bi.pioneer.core.pasting
{
	interface ICrClipboardElementParser
	{
		bool IsInterval(string elementToParse);

		bool IsExcluding(string elementToParse);

		bool IsGreaterThan(string elementToParse);

		bool IsGreaterThanOrEqualsTo(string elementToParse);

		bool IsLessThan(string elementToParse);

		bool IsLessThanOrEqualsTo(string elementToParse);

		ICrSelectionElement Parse(string elementToParse);

		bool IsRange(string elementToParse);
	}
}
