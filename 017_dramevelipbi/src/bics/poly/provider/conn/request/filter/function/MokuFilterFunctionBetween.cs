/*
 * Holds an immutable between-range filter made of a start value and an end value, each with its
 * own selection type, plus a range operator taken from the filter operator and an excluding flag
 * that goes to the base class. All state is set in the constructor and read through getters.
 * Equality and hashing combine every field declared here with the base class's result. The
 * interface-typed getOperator goes through a forwarding member to the range-typed one, so both
 * views return the same operator.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter.function
{



	using IPolyFilterBetween = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterBetween;
	using IPolyFilterFunction = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction;
	using IPolyFilterOperator = dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator;
	using PolyFilterRangeOperator = dramevel.ip.bi.bics.poly.api.types.PolyFilterRangeOperator;
	using PolySelectionType = dramevel.ip.bi.bics.poly.api.types.PolySelectionType;
	using IKVM.Attributes;
	using System.ComponentModel;
	using java;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterBetween"})]
	public class MokuFilterFunctionBetween : AbstractMokuFilterFunction, IPolyFilterBetween, IPolyFilterFunction
	{
		private readonly object start;

		private readonly PolySelectionType startSelectionType;

		private readonly object end;

		private readonly PolySelectionType endSelectionType;

		private readonly PolyFilterRangeOperator polyOperator;

		internal MokuFilterFunctionBetween(object start, PolySelectionType startSelectionType, object end, PolySelectionType endSelectionType, dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator filterOperator, bool excluding) : base(excluding)
		{
			this.start = start;
			this.startSelectionType = startSelectionType;
			this.end = end;
			this.endSelectionType = endSelectionType;
			// The filter operator's poly operator must be a PolyFilterRangeOperator; any other
			// operator type makes this cast throw, while null passes through and is stored.
			this.polyOperator = (PolyFilterRangeOperator)filterOperator.getPolyFilterOperator();
		}

		public virtual PolyFilterRangeOperator getOperator()
		{
			return this.polyOperator;
		}

		public virtual object getStart()
		{
			return this.start;
		}

		public virtual object getEnd()
		{
			return this.end;
		}

		public virtual PolySelectionType getStartSelectionType()
		{
			return this.startSelectionType;
		}

		public virtual PolySelectionType getEndSelectionType()
		{
			return this.endSelectionType;
		}

		// Interface callers asking for an IPolyFilterOperator reach the typed getOperator through
		// __nc5f5a278774ebb48d6a83b20, so a subclass that overrides getOperator changes both
		// results.
		[HideFromJava]
		IPolyFilterOperator IPolyFilterFunction.getOperator()
		{
			return this.__nc5f5a278774ebb48d6a83b20();
		}

		[LineNumberTable(new byte[] {12, 98, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 108})]
		public override int hashCode()
		{
			// Folds each field into a 31-based running hash, counting null as 0, then mixes in the
			// base hash last; with every field null the value is 31^6 = 887503681 plus the base
			// hash.
			int hash = 1;
			hash = 31 * hash + ((this.start != null) ? this.start.GetHashCode() : 0);
			hash = 31 * hash + ((this.startSelectionType != null) ? this.startSelectionType.GetHashCode() : 0);
			hash = 31 * hash + ((this.end != null) ? this.end.GetHashCode() : 0);
			hash = 31 * hash + ((this.endSelectionType != null) ? this.endSelectionType.GetHashCode() : 0);
			hash = 31 * hash + ((this.polyOperator != null) ? this.polyOperator.GetHashCode() : 0);
			return 31 * hash + base.hashCode();
		}

		[LineNumberTable(new byte[] {24, 103, 130, 102, 130, 113, 130, 103, 107, 107, 130, 118, 130, 107, 107, 130, 118, 130, 107, 107, 130, 118, 130, 113, 130, 107, 107, 130, 118, 162})]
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
			// Requires the exact same runtime class, so an instance never equals one of a
			// different class, even a subclass.
			if (getClass() != java.lang.Object.instancehelper_getClass(obj))
			{
				return false;
			}
			MokuFilterFunctionBetween mokuFilterFunctionBetween = (MokuFilterFunctionBetween)obj;
			if (this.start == null)
			{
				if (mokuFilterFunctionBetween.start != null)
				{
					return false;
				}
			}
			else if (!this.start.Equals(mokuFilterFunctionBetween.start))
			{
				return false;
			}
			if (this.startSelectionType == null)
			{
				if (mokuFilterFunctionBetween.startSelectionType != null)
				{
					return false;
				}
			}
			else if (!this.startSelectionType.Equals(mokuFilterFunctionBetween.startSelectionType))
			{
				return false;
			}
			if (this.end == null)
			{
				if (mokuFilterFunctionBetween.end != null)
				{
					return false;
				}
			}
			else if (!this.end.Equals(mokuFilterFunctionBetween.end))
			{
				return false;
			}
			// The operator is compared by reference identity, unlike the other fields, which use
			// Equals.
			if (this.polyOperator != mokuFilterFunctionBetween.polyOperator)
			{
				return false;
			}
			if (this.endSelectionType == null)
			{
				if (mokuFilterFunctionBetween.endSelectionType != null)
				{
					return false;
				}
			}
			else if (!this.endSelectionType.Equals(mokuFilterFunctionBetween.endSelectionType))
			{
				return false;
			}
			// The base class's equals decides the result only after every field declared here has
			// matched.
			return base.equals(obj);
		}

		[LineNumberTable(121), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Produces the operator, start and end separated by spaces; for example, start 10 and
			// end 20 give the operator text followed by " 10 20". Selection types are left out.
			return new java.lang.StringBuilder().append(this.getOperator()).append(" ").append(this.getStart()).append(" ").append(this.getEnd()).ToString();
		}

		[LineNumberTable(1), NameSig("getOperator", "()Ldramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never)]
		public override IPolyFilterOperator __nc5f5a278774ebb48d6a83b20()
		{
			return this.getOperator();
		}
	}

}
