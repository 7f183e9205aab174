/*
 * Holds one immutable condition: a list of drill context ids, a measure, a compare operator and an
 * integer value. The constructor sets all four once, and the getters expose them through the
 * IInaCondition interface. Nothing in this class reads or combines these parts.
 */
using System;
using IKVM.Attributes;
using java;
using java.io;
using java.lang;
using java.text;
using java.util;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	
	[Implements(new string[] {"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaCondition"})]
	public class InaCondition
		: java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaCondition
	{
		// The constructor stores the caller's list reference as it is. Later changes the caller
		// makes to that list show through getDrillContextIds, even though the field itself is
		// final.
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List drillContextIds;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure measure;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator @operator;
		// This is a plain int, so the condition can only compare against whole numbers.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int value;
		private dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest request;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 164, 104, 103, 103, 103, 104})]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaMeasure;Lcom/sap/ip/bi/bics/poly/api/types/PolyFilterCompareOperator;I)V")]
		public InaCondition(List drillContextIds, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure measure, dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator @operator, int value)
		{
			// No argument is checked, so a null passed here is stored and later returned unchanged
			// by the matching getter.
			this.drillContextIds = drillContextIds;
			this.measure = measure;
			this.@operator = @operator;
			this.value = value;
		}
		
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getDrillContextIds()
		{
			return drillContextIds;
		}
		
		public virtual dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure getMeasure()
		{
			return measure;
		}
		
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator getOperator()
		{
			return @operator;
		}
		
		public virtual int getValue()
		{
			return value;
		}
		
		public virtual dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest getRequest()
		{
			return request;
		}
		
	}
	
}
