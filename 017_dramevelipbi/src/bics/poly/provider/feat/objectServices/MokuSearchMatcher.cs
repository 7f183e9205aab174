/*
 * Case-insensitively tests whether searchText matches a pattern in which * stands for any run of
 * characters and every other character is literal; the whole text must match, so "ab*" matches
 * "abc" but not "xabc".
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices
{

	using Pattern = java.util.regex.Pattern;

	public enum MokuSearchMatcher 
	{
		INSTANCE
	}

	public static class MokuSearchMatcherExtensions
	{
		public static bool areMatching(this MokuSearchMatcher self, string searchText, string expressionText)
		{
			searchText = searchText.ToLower();
			expressionText = expressionText.ToLower();

			// escape regex characters first (so they aren't wildcards, unless we want them to be
			expressionText = Pattern.compile(@"[-{}()\[\].+?^$\\|]").matcher(expressionText).replaceAll(@"\\$0");
			// * is not in the escape class above, so it survives that step and becomes .* here.
			expressionText = Pattern.compile(Pattern.quote("*")).matcher(expressionText).replaceAll(".*");

			return Pattern.matches(expressionText, searchText);
		}

	}

}
