/*
 * Defines a pattern snippet whose implemented interfaces mark it as the
 * match-zero-or-more-characters element of a string filter pattern. The class has no behaviour of
 * its own; its meaning comes entirely from those two interfaces. It only keeps a reference to the
 * MokuFilterPatternFactory instance that created it.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter {
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java.lang;
	using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;

	#region Secondary Types

    #region MokuFilterPatternFactory.1

    [EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterPatternFactory", null, null), Modifiers(Modifiers.Super), ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStrin" +
        "gPattern$MatchZeroPlusAnyCharacters" }), SourceFile("MokuFilterPatternFactory.java"), InnerClass((string)null, 0)]
    internal sealed class MatchZeroPlusAnyCharactersSnippet : Object, IPolyFilterStringPattern.MatchZeroPlusAnyCharacters, IPolyFilterStringPattern.Snippet {
        // Reference to the creating factory, set by the constructor; nothing in this class reads
        // it.
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal MokuFilterPatternFactory patternFactory;

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(19)]
        internal MatchZeroPlusAnyCharactersSnippet(MokuFilterPatternFactory patternFactory) {
            this.patternFactory = patternFactory;
        }
    }

    #endregion

    #endregion
}
