/*
 * Immutable value for one variable entry: a low and high value, supplements for the low value with
 * their field names, an exclusion flag and a comparison operator kept as text. Every getter
 * returns its constructor argument unchanged, and the lists are stored and returned without
 * copying. Only getComparisonOperator does any work, turning the stored text into a filter
 * operator constant.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.variables
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	[Modifiers(Modifiers.Synchronized), InnerClass(null, 0), Implements(new string[]{"dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableValue"}), EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.variables.InaVariableFactory", "createPolyVariableValue", "(Ljava.lang.String;Ljava.util.List;Ljava.lang.String;ZLjava.lang.String;Ljava.util.List;)Ldramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableValue;"), SourceFile("InaVariableFactory.java")]
	internal sealed class InaVariableFactory_1 : java.lang.Object, dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableValue
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal InaVariableFactory outer;
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private string lowValue;
		// Supplements that belong to the low value; getSupplementsFieldNames returns the matching
		// field names.
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private java.util.List lowSupplements;
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private string highValue;
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private bool excluding;
		// Operator as text. It is interpreted only when getComparisonOperator is called, not when
		// the value is built.
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private string comparisonOperator;
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private java.util.List supplementsFieldNames;

		[LineNumberTable(192)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InaVariableFactory_1(InaVariableFactory outer, string lowValue, java.util.List lowSupplements, string highValue, bool excluding, string comparisonOperator, java.util.List supplementsFieldNames)
		{
			// The flag is turned into 0 or 1 and back, which stores the same boolean that was
			// passed in.
			int excludingFlag = excluding ? 1 : 0;
			this.outer = outer;
			this.lowValue = lowValue;
			this.lowSupplements = lowSupplements;
			this.highValue = highValue;
			this.excluding = excludingFlag != 0;
			this.comparisonOperator = comparisonOperator;
			this.supplementsFieldNames = supplementsFieldNames;
		}

		public string getLowValue()
		{
			return lowValue;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public java.util.List getLowSupplements()
		{
			return lowSupplements;
		}

		public string getHighValue()
		{
			return highValue;
		}

		public bool isExcluding()
		{
			return excluding;
		}

		// Maps "EQUAL" to the compare operator EQUAL, "BETWEEN" to the range operator BETWEEN and
		// "MATCH" to the pattern operator PATTERN. Any other string, such as "LESS", falls back to
		// EQUAL, so an unrecognized operator quietly turns the condition into an equality test.
		[LineNumberTable(new byte[]{160, 102, 117, 102, 117, 102, 117, 134})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator getComparisonOperator()
		{
			if (java.lang.String.instancehelper_equals(comparisonOperator, "EQUAL"))
			{
				return dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.EQUAL;
			}
			if (java.lang.String.instancehelper_equals(comparisonOperator, "BETWEEN"))
			{
				return dramevel.ip.bi.bics.poly.api.types.PolyFilterRangeOperator.BETWEEN;
			}
			if (java.lang.String.instancehelper_equals(comparisonOperator, "MATCH"))
			{
				return dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.PATTERN;
			}
			return dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.EQUAL;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public java.util.List getSupplementsFieldNames()
		{
			return supplementsFieldNames;
		}
	}

}
#pragma warning restore 1591
