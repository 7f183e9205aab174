/*
 * Describes a string pattern filter as an ordered sequence of snippets, plus an operator and a low
 * selection type. The nested types form a small hierarchy. Snippet is an empty marker interface,
 * and StringSnippet, MatchOneAnyCharacter and MatchZeroPlusAnyCharacters each extend it. Consumers
 * therefore tell the pieces apart by runtime type rather than by a tag field. Only StringSnippet
 * carries data.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction"})]
	public partial interface IPolyFilterStringPattern : dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction
	{
		// The Signature attribute gives the element type as a wildcard over Snippet, so elements
		// may be any Snippet subtype. The raw java.util.List gives no compile-time check, so test
		// each element's type before casting it.
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/function/pattern/IPolyFilterStringPattern$Snippet;>;")]
		java.util.List getPatternSequence();

		dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator getOperator();

		dramevel.ip.bi.bics.poly.api.types.PolySelectionType getLowSelectionType();

		// The one snippet kind that carries data; getValue returns its text.
		[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern$Snippet"})]
		[SourceFile("IPolyFilterStringPattern.java"), InnerClass(null, (IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Abstract | IKVM.Attributes.Modifiers.Interface))]
		public interface StringSnippet : dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.Snippet
		{
			string getValue();
		}

		// One piece of a pattern sequence: literal text, or a wildcard for one character or for
		// any number of characters.
		[SourceFile("IPolyFilterStringPattern.java"), InnerClass(null, (IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Abstract | IKVM.Attributes.Modifiers.Interface))]
		public interface Snippet
		{
		}

		// An empty marker: its place in the sequence is its whole meaning, and it has no value to
		// read.
		[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern$Snippet"})]
		[SourceFile("IPolyFilterStringPattern.java"), InnerClass(null, (IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Abstract | IKVM.Attributes.Modifiers.Interface))]
		public interface MatchOneAnyCharacter : dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.Snippet
		{
		}

		// Also a data-free marker; it differs from MatchOneAnyCharacter only by its type.
		[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern$Snippet"})]
		[SourceFile("IPolyFilterStringPattern.java"), InnerClass(null, (IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Abstract | IKVM.Attributes.Modifiers.Interface))]
		public interface MatchZeroPlusAnyCharacters : dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern.Snippet
		{
		}
	}

}
