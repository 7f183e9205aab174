/*
 * Holds one literal string piece of a filter pattern. It implements StringSnippet and Snippet, and
 * its attributes link it to MokuFilterPatternFactory.newStringSnippet. The constructor records the
 * creating factory and the string, and getValue returns that string.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterPatternFactory", "newStringSnippet", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern$StringSnippet;")]
	[SourceFile("MokuFilterPatternFactory.java")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern$StringSnippet" })]
	[InnerClass(null, 0)]
    internal sealed class MokuStringSnippet : Object, IPolyFilterStringPattern.StringSnippet, IPolyFilterStringPattern.Snippet
    {

        [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
        internal MokuFilterPatternFactory factory;
        // Assigned once in the constructor and never changed afterwards.
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
        private string value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)75)]
        internal MokuStringSnippet(MokuFilterPatternFactory factory, string str)
        {
            this.factory = factory;
            value = str;
        }

        // Returns exactly the string passed to the constructor, null included, with no copying or
        // trimming.
        public string getValue()
        {
            return value;
        }
    }
}
