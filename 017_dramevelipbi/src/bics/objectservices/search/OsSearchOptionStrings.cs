/*
 * Search option flags, each a distinct bit, combinable with OR, for example 1 | 4 = 5.
 */
using IKVM.Attributes;
using java;
using java.lang;

namespace dramevel.ip.bi.bics.objectservices.search
{
	public sealed class OsSearchOptionStrings : Object
	{
		public const int CASE_INSENSITIVE = 1;

		public const int EXACT_WORD_SEARCH = 2;

		public const int WILD_CARDS = 4;

		[LineNumberTable(new byte[]
		{
			159, 169, 134
		})]
		private OsSearchOptionStrings()
		{
		}
	}
}
