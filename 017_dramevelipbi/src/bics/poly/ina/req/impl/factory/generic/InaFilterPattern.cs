/*
 * Turns a poly string-pattern filter function into an InA pattern filter. The snippet sequence is
 * flattened into one string: "*" stands for any run of characters and "?" for one character.
 * Literal snippets are appended with their own "*" and "?" backslash-escaped. That string,
 * together with the function's selection type, operator and excluding flag, goes to the
 * AbstractInaFilter constructor, with null in the two slots between selection type and operator.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using java;
using java.text;
using java.util.regex;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	public class InaFilterPattern : AbstractInaFilter
	{

		[LineNumberTable(new byte[]
		{
			159, 163, 102,
			120, 107, 108,
			112, 108, 112,
			247, 58, 232,
			73
		})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/function/pattern/IPolyFilterStringPattern$Snippet;>;)Ljava/lang/String;")]
		private static string getPatternSequenceString(java.util.List patternSequence)
		{
			// Snippets of any other kind add nothing. For example, [StringSnippet "a*b", zero-plus
			// wildcard, one-char wildcard] yields "a\*b*?".
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
			java.util.Iterator iterator = patternSequence.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.Snippet snippet = (dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.Snippet)iterator.next();
				if (snippet is dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.MatchZeroPlusAnyCharacters)
				{
					stringBuilder.append("*");
				}
				else if (snippet is dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.MatchOneAnyCharacter)
				{
					stringBuilder.append("?");
				}
				else if (snippet is dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.StringSnippet)
				{
					stringBuilder.append(escapeSpecialInaCharacters(((dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.StringSnippet)snippet).getValue()));
				}
			}
			return stringBuilder.ToString();
		}

		[LineNumberTable(new byte[]
		{
			159, 177, 119,
			119
		})]
		private static string escapeSpecialInaCharacters(string value)
		{
			// The first argument of replaceAll is a regex, so "\\*" matches a literal star.
			// quoteReplacement makes the replacement text literal, which turns "5*?" into "5\*\?".
			value = java.lang.String.instancehelper_replaceAll(value, "\\*", Matcher.quoteReplacement("\\*"));
			value = java.lang.String.instancehelper_replaceAll(value, "\\?", Matcher.quoteReplacement("\\?"));
			return value;
		}

		/// <summary>
		/// The pattern string is computed by a static helper because it runs inside the
		/// base-constructor call, before the instance exists. filterFunction must be non-null,
		/// since it is dereferenced there five times.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 159, 127,
			10
		})]
		public InaFilterPattern(dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern filterFunction, string hierarchyId, dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption hierarchicalFilteringOption, dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability inaSelectionCapability)
			: base(getPatternSequenceString(filterFunction.getPatternSequence()), filterFunction.getLowSelectionType(), null, null, filterFunction.getOperator(), filterFunction.isExcluding(), hierarchyId, hierarchicalFilteringOption, inaSelectionCapability)
		{
		}
	}
}
