/*
 * Represents a string-pattern filter as a sequence of snippets, a low selection type and a pattern
 * operator. The operator is taken from a MokuFilterOperator at construction, and the snippet list
 * reference is kept as given. equals requires the exact same runtime class. It then compares the
 * snippet sequences kind by kind and value by value through snippetsEquals, the selection types
 * with Equals, and the operators by reference, and finally defers to the base. hashCode folds the
 * same three fields and the base hash with factor 31. ToString shows only the operator.
 */
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter.function
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern"
	})]
	public partial class MokuFilterFunctionStringPattern : AbstractMokuFilterFunction, IPolyFilterStringPattern, IPolyFilterFunction
	{
		// Elements are compared by snippetsEquals by their kind: any run of characters, exactly
		// one character, or a literal string.
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/function/pattern/IPolyFilterStringPattern$Snippet;>;")]
		private readonly List patternSequence;

		private readonly PolySelectionType lowSelectionType;

		private readonly PolyFilterPatternOperator polyOperator;

		// getPolyFilterOperator must return a PolyFilterPatternOperator, or the cast throws
		// InvalidCastException.
		internal MokuFilterFunctionStringPattern(List patternSequence, PolySelectionType lowSelectionType, dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator filterOperator, bool excluding) : base(excluding)
		{
			this.patternSequence = patternSequence;
			this.lowSelectionType = lowSelectionType;
			this.polyOperator = (PolyFilterPatternOperator)filterOperator.getPolyFilterOperator();
		}

		[LineNumberTable(new byte[]
		{
			37,
			125,
			162,
			103,
			127,
			3,
			130,
			127,
			3,
			130,
			113,
			113,
			130,
			109,
			141,
			107,
			107,
			194,
			118,
			226,
			43,
			240,
			90
		}), Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/function/pattern/IPolyFilterStringPattern$Snippet;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/function/pattern/IPolyFilterStringPattern$Snippet;>;)Z"), MethodImpl(MethodImplOptions.NoInlining)]
		private static bool snippetsEquals(List a, List b)
		{
			// If either list is null, the result is false, so two null lists are not equal here.
			// equals handles that case itself before calling.
			if (a == null || b == null || a.size() != b.size())
			{
				return false;
			}
			for (int i = 0; i < a.size(); i++)
			{
				// The kind test starts from a's element, and b's element must be of the same kind.
				// For example, a = ["ab", one-char] and b = ["ab", any-run] fail at index 1.
				if (a.get(i) is IPolyFilterStringPattern.MatchZeroPlusAnyCharacters && !(b.get(i) is IPolyFilterStringPattern.MatchZeroPlusAnyCharacters))
				{
					return false;
				}
				if (a.get(i) is IPolyFilterStringPattern.MatchOneAnyCharacter && !(b.get(i) is IPolyFilterStringPattern.MatchOneAnyCharacter))
				{
					return false;
				}
				if (a.get(i) is IPolyFilterStringPattern.StringSnippet)
				{
					if (!(b.get(i) is IPolyFilterStringPattern.StringSnippet))
					{
						return false;
					}
					IPolyFilterStringPattern.StringSnippet stringSnippet = (IPolyFilterStringPattern.StringSnippet)((a.get(i) is IPolyFilterStringPattern.StringSnippet) ? a.get(i) : null);
					IPolyFilterStringPattern.StringSnippet stringSnippet2 = (IPolyFilterStringPattern.StringSnippet)((b.get(i) is IPolyFilterStringPattern.StringSnippet) ? b.get(i) : null);
					// A null literal in a matches only a null literal in b.
					if (stringSnippet.getValue() == null && stringSnippet2.getValue() != null)
					{
						return false;
					}
					// Java string equality is case-sensitive. A null value in b makes this
					// comparison false.
					if (stringSnippet.getValue() != null && !java.lang.String.instancehelper_equals(stringSnippet.getValue(), stringSnippet2.getValue()))
					{
						return false;
					}
				}
			}
			return true;
		}

		public virtual PolyFilterPatternOperator getOperator()
		{
			return this.polyOperator;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/function/pattern/IPolyFilterStringPattern$Snippet;>;")]
		public virtual List getPatternSequence()
		{
			return this.patternSequence;
		}

		public virtual PolySelectionType getLowSelectionType()
		{
			return this.lowSelectionType;
		}

		[LineNumberTable(new byte[]
		{
			159,
			188,
			98,
			127,
			3,
			127,
			3,
			127,
			3,
			108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Example with all three fields null and base hash B: 1, then 31, then 961, then
			// 29791, and the result is 923521 + B. The arithmetic wraps on overflow.
			int hash = 1;
			hash = 31 * hash + ((this.patternSequence == null) ? 0 : this.patternSequence.GetHashCode());
			hash = 31 * hash + ((this.lowSelectionType == null) ? 0 : this.lowSelectionType.GetHashCode());
			hash = 31 * hash + ((this.polyOperator == null) ? 0 : this.polyOperator.GetHashCode());
			return 31 * hash + base.hashCode();
		}

		[LineNumberTable(new byte[]
		{
			6,
			103,
			130,
			102,
			130,
			113,
			130,
			103,
			107,
			107,
			130,
			118,
			130,
			107,
			107,
			130,
			118,
			130,
			113,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// The classes must match exactly, so an instance of a subclass never equals an
			// instance of this class.
			if ((object)base.getClass() != (object)java.lang.Object.instancehelper_getClass(obj))
			{
				return false;
			}
			MokuFilterFunctionStringPattern mokuFilterFunctionStringPattern = (MokuFilterFunctionStringPattern)obj;
			// Two null sequences count as equal here, even though snippetsEquals would return
			// false for them.
			if (this.patternSequence == null)
			{
				if (mokuFilterFunctionStringPattern.patternSequence != null)
				{
					return false;
				}
			}
			else if (!MokuFilterFunctionStringPattern.snippetsEquals(this.patternSequence, mokuFilterFunctionStringPattern.patternSequence))
			{
				return false;
			}
			if (this.lowSelectionType == null)
			{
				if (mokuFilterFunctionStringPattern.lowSelectionType != null)
				{
					return false;
				}
			}
			else if (!this.lowSelectionType.Equals(mokuFilterFunctionStringPattern.lowSelectionType))
			{
				return false;
			}
			// The operators must be the same instance; value equality is not checked.
			return (object)this.polyOperator == (object)mokuFilterFunctionStringPattern.polyOperator && base.equals(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(122), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Two patterns with the same operator but different snippets produce the same text.
			return this.getOperator().ToString();
		}

		[NameSig("getOperator", "()Ldramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
		public override IPolyFilterOperator __nc5f5a278774ebb48d6a83b20()
		{
			// Serves the interface view of getOperator and returns the same typed operator.
			return this.getOperator();
		}

		[HideFromJava]
		IPolyFilterOperator IPolyFilterFunction.getOperator()
		{
			return this.__nc5f5a278774ebb48d6a83b20();
		}
	}
}
