/*
 * Holds a result-set request that adds planned values and a data entry flag to what the base
 * request carries. The copy constructor rebuilds a request from another one's parts through the
 * main constructor. The equals and hashCode methods extend the base versions with the two added
 * fields, so two requests are equal only if the base says so and both lists and flags agree.
 */
using java.lang;

namespace dramevel.ip.bi.bics.poly.provider.conn.request
{
	public partial class MokuResultSetRequest : AbstractMokuResultSetRequest
	{
		/// <summary>
		/// Planned values as given to the constructor; the value may be null, which equals and
		/// hashCode handle.
		/// </summary>
		internal java.util.List plannedValuesValue;

		internal bool dataEntrySupportValue;

		protected internal java.util.List plannedValues
		{
			[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValu" +
				"e<Ljava/lang/Number;>;>;")]
            [IKVM.Attributes.HideFromJava]
			get
			{
				return this.plannedValuesValue;
			}
			internal set
			{
				this.plannedValuesValue = value;
			}
		}

		protected internal bool dataEntrySupport
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return this.dataEntrySupportValue;
			}
			internal set {
				dataEntrySupportValue = value;
			}
		}

		/// <summary>
		/// Main constructor: all parts except the planned values and the data entry flag are handed
		/// to the base request; both of those are kept here as passed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MokuResultSetRequest(dramevel.ip.bi.bics.poly.api.query.IPolyQueryComposite queryComposition, java.util.Map drillableProperties, java.util.List dynamicFilters, java.util.List fixedFilters, java.util.List deltaDrills, dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, java.util.List measureAggregations, dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLayoutSection layout, java.util.List dataCellSortings, java.util.List memberSortings, int maxDataCells, bool showMultipleMatchingMembers, java.util.List conditions, java.util.List plannedValues, bool dataEntrySupport, java.util.List exceptionAggregations, java.util.List variables, java.util.Set globalFlags)
			: base(queryComposition, drillableProperties, dynamicFilters, fixedFilters, deltaDrills, qv, measureAggregations, layout, dataCellSortings, memberSortings, maxDataCells, showMultipleMatchingMembers, conditions, exceptionAggregations, variables, globalFlags)
		{
			this.plannedValuesValue = plannedValues;
			this.dataEntrySupportValue = dataEntrySupport;
		}

		/// <summary>
		/// Passes along the other request's values as they are. Because request.maxDataCells is
		/// unboxed with intValue, a null there throws NullPointerException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 181, 127, 88 })]
		public MokuResultSetRequest(MokuResultSetRequest request)
			: this(request.queryComposition, request.drillableProperties, request.dynamicFilters, request.fixedFilters, request.deltaDrills, request.qv, request.measureAggregations, request.layout, request.dataCellSortings, request.memberSortings, request.maxDataCells.intValue(), request.b_, request.conditions, request.plannedValues, request.dataEntrySupport, request.exceptionAggregations, request.variables, request.globalFlags)
		{
		}

		/// <summary>
		/// Never asks to skip exception aggregation, regardless of the exceptionAggregations passed
		/// in.
		/// </summary>
		public override bool skipExceptionAggregation()
		{
			return false;
		}

		public override bool showDataEntrySupportInformation()
		{
			// Reports the data entry flag passed at construction.
			return dataEntrySupport;
		}

		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/planning/IPolyPlann" +
			"edValue;>;")]
		public override java.util.List getPlannedValues()
		{
			return plannedValues;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			10, 103, 127, 3, 127, 1
		})]
		public override int hashCode()
		{
			MokuResultSetRequest self = this;
			int result = base.hashCode();
			// Uses the standard 31-multiplier combination on top of the base hash; a null list
			// adds 0.
			result = 31 * result + ((object) self.plannedValues != null ? ((Object) self.plannedValues).GetHashCode() : 0);
			// 1231 and 1237 are the values Java uses for Boolean true and false. For example, a
			// base hash of 5 with null planned values and the flag set gives 31*(31*5+0)+1231 =
			// 6036.
			result = 31 * result + (!self.dataEntrySupport ? 1237 : 1231);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			18, 103, 130, 108, 130, 107, 130, 103, 107, 107, 130, 118, 130, 113,
			130
		})]
		public override bool equals(object obj)
		{
			MokuResultSetRequest self = this;
			if ((object) this == obj) {
				return true;
			}
			// Base fields are compared first, so a mismatch there returns false before the type
			// check below.
			if (!base.equals(obj)) {
				return false;
			}
			if (!(obj is MokuResultSetRequest)) {
				return false;
			}
			MokuResultSetRequest other = (MokuResultSetRequest) obj;
			// Null-safe list comparison: two null lists are equal, while one null and one non-null
			// list are not.
			if ((object) self.plannedValues == null) {
				if ((object) other.plannedValues != null) {
					return false;
				}
			}
			else if (!((Object) self.plannedValues).Equals((object) other.plannedValues)) {
				return false;
			}
			if (self.dataEntrySupport != other.dataEntrySupport) {
				return false;
			}
			return true;
		}
	}
}
