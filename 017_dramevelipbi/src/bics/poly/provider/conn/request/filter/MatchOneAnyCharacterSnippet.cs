/*
 * Acts as a pattern snippet of the MatchOneAnyCharacter kind. It has no members beyond a reference
 * to the MokuFilterPatternFactory that creates it, so its whole meaning rests on the two pattern
 * interfaces it implements and on the code that inspects a snippet's type.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{

	[InnerClass(null, 0)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterPatternFactory", null, null)]
	[Modifiers(Modifiers.Synchronized)]
	[SourceFile("MokuFilterPatternFactory.java")]
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern$MatchOneAnyCharacter"})]
	internal sealed class MatchOneAnyCharacterSnippet : Object, IPolyFilterStringPattern.MatchOneAnyCharacter, IPolyFilterStringPattern.Snippet
	{
		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MatchOneAnyCharacterSnippet(MokuFilterPatternFactory factory)
		{
			this.factory = factory;
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal MokuFilterPatternFactory factory;
	}
}
