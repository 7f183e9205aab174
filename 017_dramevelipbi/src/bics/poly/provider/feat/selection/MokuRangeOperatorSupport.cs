/*
 * Answers whether a range selection operator may be used for a value type or for null values,
 * using operator sets fixed in the constructor. Numeric values get six comparison operators, and
 * nulls allow EQUAL only. String values always get EQUAL and CONTAINS_PATTERN. They also get the
 * ordering operators and BETWEEN when the supplied static selection capabilities support string
 * ranges. No method here changes the sets after construction.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
	public class MokuRangeOperatorSupport : java.lang.Object
	{
		[IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeOperator;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.Set supportedNumericOperators;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeOperator;>;")]
		private java.util.Set supportedStringOperators;
		[IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeOperator;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.Set supportedNullOperators;

		[IKVM.Attributes.LineNumberTable(new byte[]{159, 160, 232, 58, 140, 140, 172, 113, 113, 113, 113, 113, 145, 113, 107, 113, 113, 113, 113, 145, 145, 113})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MokuRangeOperatorSupport(dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticSelection polyCapabilitiesStaticSelection)
		{
			this.supportedNumericOperators = new java.util.HashSet(6);
			this.supportedStringOperators = new java.util.HashSet(2);
			this.supportedNullOperators = new java.util.HashSet(1);
			this.supportedNumericOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
			this.supportedNumericOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN);
			this.supportedNumericOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL);
			this.supportedNumericOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN);
			this.supportedNumericOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN);
			this.supportedNumericOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL);
			this.supportedStringOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
			// The capabilities are read only here, so the answer for an existing instance is fixed
			// at construction.
			if (polyCapabilitiesStaticSelection.supportsStringRangeSelection())
			{
				this.supportedStringOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN);
				this.supportedStringOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN);
				this.supportedStringOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL);
				this.supportedStringOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN);
				this.supportedStringOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL);
			}
			// Added outside the capability check, so pattern matching on strings is allowed even
			// without range support.
			this.supportedStringOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN);
			this.supportedNullOperators.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 182, 112, 143})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isSupportedOperatorForType(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator, dramevel.ip.bi.@base.application.@base.ValueType valueType)
		{
			// Any value type that is not STRING falls to the numeric set. For example,
			// CONTAINS_PATTERN is true for STRING and false otherwise, and LESS_THAN for STRING
			// depends on the capability read in the constructor.
			if (valueType.Equals(dramevel.ip.bi.@base.application.@base.ValueType.STRING))
			{
				return this.supportedStringOperators.contains(@operator);
			}
			else
			{
				return this.supportedNumericOperators.contains(@operator);
			}
		}
		
		[IKVM.Attributes.LineNumberTable(47)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isSupportedOperatorForNulls(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator)
		{
			// The answer does not depend on value type: only EQUAL is accepted for nulls.
			return this.supportedNullOperators.contains(@operator);
		}
	}
}
