/*
 * Turns a filter pattern string into an ordered list of elements for a string filter function. An
 * unescaped plus becomes a match-one-any-character element, and an unescaped star becomes a
 * match-zero-or-more element. The text between them becomes a snippet with its escapes removed.
 * The type is an enum with the single constant INSTANCE, whose plus and star elements are created
 * once and shared by every pattern it builds.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;
using java.util;
using java.util.regex;

using global::dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;
using global::dramevel.ip.bi.bics.poly.api.types;
using global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.function;
using global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator;


namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/conn/request/filter/MokuFilterPatternFactory;>;")]
	public sealed class MokuFilterPatternFactory
		: Enum
	{

        internal static MokuFilterPatternFactory instance;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MokuFilterPatternFactory[] enumValues;

        /// <summary>
        /// Shared element objects: each unescaped plus or star adds this same instance, not a new
        /// one.
        /// </summary>
        internal IPolyFilterStringPattern.MatchOneAnyCharacter plus;

        internal IPolyFilterStringPattern.MatchZeroPlusAnyCharacters star;
		
		public static MokuFilterPatternFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 136, 67, 145, 130, 108, 103, 118, 113, 110, 100, 133, 110, 
			119, 113, 110, 100, 101, 114, 108, 165, 120, 120, 120, 112, 234, 50, 239, 57, 
			239, 91 })]
		public IPolyFilterStringPattern newStringPattern(string bicsFilterPattern, PolySelectionType selectionType, MokuFilterOperator @operator, bool isExclusive)
		{
			int exclusive = isExclusive ? 1 : 0;
			// Each escaped backslash pair is swapped for a two-character placeholder, so the
			// lookbehind below does not treat a plus or star after it as escaped; the length stays
			// the same, so positions still line up with the original string.
			string modifiedPattern = String.instancehelper_replaceAll(bicsFilterPattern, "\\\\\\\\", "££");
			
			// Index into the original pattern, advanced by one for each wildcard and by the
			// snippet length for each snippet.
			int position = 0;
			
			// The pattern is split on plus first, then each piece on star; each split keeps the
			// wildcard itself as a piece.
			string[] splitConsideringEscapePlus = splitKeepDelimiter("(?<!\\\\)\\+", modifiedPattern);
			ArrayList elements = new ArrayList();
			
			string[] array = splitConsideringEscapePlus;
			int j = 0;
			int k = array.Length;
			for (;;)
			{
				if (j >= k)
					break;
				string snippetOrPlusesOrStars = array[j];
				if (String.instancehelper_equals(snippetOrPlusesOrStars, "+"))
				{
					((List)elements).add((object)plus);
					position++;
				}
				else
				{
					string[] splitConsideringEscapeStar = splitKeepDelimiter("(?<!\\\\)\\*", snippetOrPlusesOrStars);
					
					string[] array2 = splitConsideringEscapeStar;
					int l = 0;
					int m = array2.Length;
					for (;;)
					{
						if (l >= m)
							break;
						string snippetOrStars = array2[l];
						if (String.instancehelper_equals(snippetOrStars, "*"))
						{
							((List)elements).add((object)star);
							position++;
						}
						else
						{
							// Text is cut from the original pattern at the same position, which
							// brings back the escaped backslashes. Example: a\\* (a, two
							// backslashes, star) becomes a££* for splitting and yields the piece
							// a££ and a star; the snippet read back is a\\, which is unescaped to
							// a\.
							string snippet = String.instancehelper_substring(bicsFilterPattern, position, position + String.instancehelper_length(snippetOrStars));
							// Empty pieces appear before a leading wildcard, between adjacent
							// wildcards and at the end; they add nothing and do not move the
							// position.
							if (!String.instancehelper_isEmpty(snippet))
							{
								snippet = String.instancehelper_replaceAll(snippet, "\\\\\\*", Matcher.quoteReplacement("*"));
								snippet = String.instancehelper_replaceAll(snippet, "\\\\\\+", Matcher.quoteReplacement("+"));
								snippet = String.instancehelper_replaceAll(snippet, "\\\\\\\\", Matcher.quoteReplacement("\\"));
								((List)elements).add((object)newStringSnippet(snippet));
								position += String.instancehelper_length(snippetOrStars);
							}
						}
						l++;
					}
				}
				j++;
			}
			// Elements keep pattern order, e.g. ab*c+ gives snippet ab, star, snippet c, plus.
			return (IPolyFilterStringPattern)new MokuFilterFunctionStringPattern(elements, selectionType, @operator, exclusive != 0);
		}
		
		/// <summary>
		/// Returns text and matched delimiters alternately, starting and ending with text, so n
		/// matches give 2n+1 pieces; e.g. +a with the plus pattern gives an empty piece, then +,
		/// then a.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 12, 102, 125, 99, 101, 117, 121, 232, 61, 232, 69, 117 })]
		private static string[] splitKeepDelimiter(string delimiter, string includingString)
		{
			ArrayList list = new ArrayList();
			int lastEnd = 0;
			
			Pattern pattern = Pattern.compile(delimiter);
			CharSequence seq;
			seq.__ref = includingString;
			
			Matcher matcher = pattern.matcher(seq);
			
			while (matcher.find())
			{
				((List)list).add((object)String.instancehelper_substring(includingString, lastEnd, matcher.start()));
				
				((List)list).add((object)String.instancehelper_substring(includingString, matcher.start(), matcher.end()));
				lastEnd = matcher.end();
			}
			
			((List)list).add((object)String.instancehelper_substring(includingString, lastEnd, String.instancehelper_length(includingString)));
			
			return (string[])(object[])((List)list).toArray((object[])new string[((List)list).size()]);
		}
		
		[LineNumberTable((ushort)75)]
		internal IPolyFilterStringPattern.StringSnippet newStringSnippet(string snippet)
		{
			return (IPolyFilterStringPattern.StringSnippet)new MokuStringSnippet(this, snippet);
		}
		
		[LineNumberTable(new byte[] { 159, 155, 170, 172, 236, 58 })]
		private MokuFilterPatternFactory(string s, int i)
			: base(s, i)
		{
			// Built in the constructor of the only constant, so one pair exists.
			plus = new MatchOneAnyCharacterSnippet(this);
			star = new MatchZeroPlusAnyCharactersSnippet(this);
			System.GC.KeepAlive(this);
		}
		
		[LineNumberTable(new byte[] { 159, 156, 48 })]
		static MokuFilterPatternFactory()
		{
			instance = new MokuFilterPatternFactory("INSTANCE", 0);
			enumValues = new MokuFilterPatternFactory[]{INSTANCE};
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MokuFilterPatternFactory[] values()
		{
			// Returns a copy, so callers cannot change the stored constants array.
			MokuFilterPatternFactory[] source = enumValues;
			int length = source.Length;
			MokuFilterPatternFactory[] copy = new MokuFilterPatternFactory[length];
			System2.arraycopy((object)source, 0, (object)copy, 0, length);
			return copy;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MokuFilterPatternFactory valueOf(string name)
		{
			// Name lookup goes through the standard enum valueOf for this type.
			return (MokuFilterPatternFactory)(object)Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuFilterPatternFactory).TypeHandle), name);
		}
		
		[System.Serializable]
		[HideFromJava]
		public enum __Enum : int
		{
			INSTANCE = 0,
		}
	}
}
