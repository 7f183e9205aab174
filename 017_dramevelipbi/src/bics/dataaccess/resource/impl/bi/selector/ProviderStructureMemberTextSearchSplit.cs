/*
 * Decides whether a member text matches a selection text. The selection text, lower-cased, is
 * tried as a regular expression against each CRLF-separated line of the member text, also
 * lower-cased.
 */
using java;
using java.lang;
using java.util.regex;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	[IKVM.Attributes.Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderStructureMemberTextSearch"
	})]
	public class ProviderStructureMemberTextSearchSplit : Object, IProviderStructureMemberTextSearch
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(8)]
		public ProviderStructureMemberTextSearchSplit()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 154, 98, 108, 147, 127, 16, 102, 159, 55, 97, 226, 57, 238,
			75
		})]
		public virtual bool searchText(string selectionText, string memberText)
		{
			bool matched = false;
			// The split argument is itself a regex, and a text with bare newlines stays one line.
			string[] lines = java.lang.String.instancehelper_split(memberText, "\r\n");
			foreach (string line in lines) {
				try {
					string pattern = java.lang.String.instancehelper_toLowerCase(selectionText, java.util.Locale.ENGLISH);
					CharSequence lowerLine;
					lowerLine.__ref = java.lang.String.instancehelper_toLowerCase(line, java.util.Locale.ENGLISH);
					// Pattern.matches needs the whole line to match, so "abc" does not match
					// "xabc" while ".*abc.*" does.
					matched = java.util.regex.Pattern.matches(pattern, lowerLine);
					if (matched) {
						return true;
					}
				}
				catch (System.Exception ex) {
					// Java exceptions, such as a PatternSyntaxException from an invalid selection
					// text, count as no match for that line and the loop goes on; other exceptions
					// are rethrown.
					if ((object) Throwable.__map(ex, typeof (java.lang.Exception), true) == null) {
						throw;
					}
					matched = false;
				}
			}
			return matched;
		}
	}
}
