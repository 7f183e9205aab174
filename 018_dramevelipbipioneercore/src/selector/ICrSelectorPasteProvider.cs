/*
 * Supplies pasted text, either whole or as a parsed array, together with a HasText flag and an
 * Invoke step.
 */
namespace dramevel.ip.bi.pioneer.core.selector
{
	public interface ICrSelectorPasteProvider
	{
		void Invoke();

		string GetText();

		string[] GetParsedText();

		bool HasText { get; }
	}
}
