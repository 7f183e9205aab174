/*
 * Holds a measure filter made of a measure, a list of drill context dimensions and a filter. All
 * three are set once in the constructor and only read afterwards. Equality and hashing compare the
 * same three fields, so two conditions that compare equal also hash alike. The condition's state
 * is fixed as active.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.condition
{
	using Condition = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition;
	using IPolyMeasure = dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;
	using IPolyMeasureFilter = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyMeasureFilter;
	using IPolyFilter = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.IPolyFilter;
	using IKVM.Attributes;

	using System;
	
	
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.provider.feat.condition.IMokuCondition"})]
	public class MokuCondition : global::java.lang.Object, IMokuCondition, IPolyMeasureFilter
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyMeasure measure;
		
		// Stored as the reference passed in, not copied, so later changes to that list by its
		// owner show through getDrillContextDimensions, equals and hashCode.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;")]
		private global::java.util.List contextDimensions;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyFilter filter;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/IPolyFilter;)V")]
		[LineNumberTable(new byte[] {
				159,
				160,
				104,
				103,
				103,
				103})]
		public MokuCondition(IPolyMeasure measure, global::java.util.List contextDimensions, IPolyFilter filter)
		{
			this.measure = measure;
			this.contextDimensions = contextDimensions;
			this.filter = filter;
		}
		
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;")]
		public virtual global::java.util.List getDrillContextDimensions()
		{
			return contextDimensions;
		}
		
		public virtual IPolyMeasure getMeasure()
		{
			return measure;
		}
		
		public virtual IPolyFilter getFilter()
		{
			return filter;
		}
		
		// Reports ACTIVE whatever the fields hold; this class offers no way to switch the
		// condition off.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(41)]
		public virtual Condition.ConditionState getState()
		{
			return Condition.ConditionState.ACTIVE;
		}
		
		// Combines the fields in the order contextDimensions, measure, filter with multiplier 31,
		// and a null field adds 0. With all three null, the result goes 1, 31, 961, 29791.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
				159,
				189,
				98,
				127,
				3,
				127,
				3,
				127,
				3})]
		public override int hashCode()
		{
			int result = 1;
			result = 31 * result + ((object)contextDimensions != null ? ((global::java.lang.Object)contextDimensions).GetHashCode() : 0);
			result = 31 * result + (measure != null ? ((global::java.lang.Object)measure).GetHashCode() : 0);
			result = 31 * result + (filter != null ? ((global::java.lang.Object)filter).GetHashCode() : 0);
			return result;
		}
		
		// Two conditions are equal only when their runtime classes match exactly and each of the
		// three fields is null on both sides or equal by its own equals. These are the same fields
		// hashCode uses.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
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
				107,
				107,
				130,
				118,
				130})]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Comparing exact classes rather than using a type test means an instance of a
			// subclass is never equal to a MokuCondition, even with identical fields.
			if ((object)getClass() != (object)global::java.lang.Object.instancehelper_getClass(obj))
			{
				return false;
			}
			MokuCondition other = (MokuCondition)obj;
			if ((object)contextDimensions == null)
			{
				if ((object)other.contextDimensions != null)
				{
					return false;
				}
			}
			else
			{
				if (!((global::java.lang.Object)contextDimensions).Equals((object)other.contextDimensions))
				{
					return false;
				}
			}
			if (measure == null)
			{
				if (other.measure != null)
				{
					return false;
				}
			}
			else
			{
				if (!((global::java.lang.Object)measure).Equals((object)other.measure))
				{
					return false;
				}
			}
			if (filter == null)
			{
				if (other.filter != null)
				{
					return false;
				}
			}
			else
			{
				if (!((global::java.lang.Object)filter).Equals((object)other.filter))
				{
					return false;
				}
			}
			return true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(92)]
		public override string ToString()
		{
			// Output is the dimension list, the measure and the filter's filter function,
			// separated by single spaces. Only the filter's function is printed, not the filter
			// itself.
			return new global::java.lang.StringBuilder().append((object)getDrillContextDimensions()).append(" ").append((object)getMeasure()).append(" ").append((object)getFilter().getFilterFunction()).ToString();
		}
	}
}
