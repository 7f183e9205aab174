/*
 * Builds result-set requests by combining query state held in the abstract base builder with two
 * lists kept here: delta drills and planned values. The `add` methods append to those lists and
 * return the builder so calls can be chained. `build` passes every collected piece to a new
 * `MokuResultSetRequest`, and `submit` builds one and asks the query view `qv` for its result set.
 * Of the three constructors, only the one taking an existing request pre-fills anything here, and
 * it copies just the delta drills, and only from a `MokuResultSetRequest`. Planned values always
 * start empty.
 */
#pragma warning disable 109, 1591
namespace dramevel.ip.bi.bics.poly.provider.conn.request.builder
{
	public class MokuResultSetRequestBuilder : global::dramevel.ip.bi.bics.poly.provider.conn.request.builder.AbstractMokuResultSetRequestBuilder
	{
		/// <summary>
		/// Every constructor starts this list empty, and the request-based constructor may replace
		/// it with a copy, so it is never null inside the builder.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hierarchyDrill/IPolyDeltaDrill;" + ">;")]
		private global::java.util.List deltaDrills;

		/// <summary>
		/// Never copied from an existing request, so a builder made from a request that already
		/// held planned values starts with none.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<Ljava/lang/Number;" + ">;>;")]
		private global::java.util.List plannedValues;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 163, 232, 59, 139, 203 })]
		public MokuResultSetRequestBuilder()
		{
			// Both lists are created in each constructor, so adding a constructor without them
			// would leave `add` and `build` working on null lists.
			this.deltaDrills = new global::java.util.ArrayList();
			this.plannedValues = new global::java.util.ArrayList();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(52)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest build()
		{
			// The builder's list objects are passed as they are, so whether a later `add` call
			// affects an already built request depends on the request constructor. `intValue` is
			// called on `maxDataCells`, so that value must be set before `build`.
			return new global::dramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest(this.queryComposition, this.drillableProperties, this.dynamicFilters, this.fixedFilters, this.deltaDrills, this.qv, this.measureAggregations, this.layout, this.dataCellSortings, this.memberSortings, this.maxDataCells.intValue(), this.showMultipleMatchingMembers, this.conditions, this.plannedValues, this.showDataEntrySupportInformation, this.exceptionAggregations, this.variables, this.globalFlags);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 167, 233, 55, 139, 235, 72 })]
		public MokuResultSetRequestBuilder(global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv) : base(qv)
		{
			this.deltaDrills = new global::java.util.ArrayList();
			this.plannedValues = new global::java.util.ArrayList();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 178, 109 })]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hierarchyDrill/IPoly" + "DeltaDrill;" + ">;)Lcom/sap/ip/bi/bics/poly/provider/conn/request/builder/MokuResultSetRequestBuilder;")]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.builder.MokuResultSetRequestBuilder addDeltaDrills(global::java.util.List deltaDrills)
		{
			// Appends in the order given and keeps duplicates. For example, calls with `[a]` and
			// then `[a, b]` leave `[a, a, b]`.
			this.deltaDrills.addAll(deltaDrills);
			return this;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 104 })]
		public override global::dramevel.ip.bi.bics.poly.provider.conn.request.builder.AbstractMokuResultSetRequestBuilder clearResultAggregations(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension)
		{
			// Only delegates to the base and returns the same builder, but the declared return
			// type is the abstract builder, so chaining a Moku-only method after it needs a cast.
			base.clearResultAggregations(dimension);
			return this;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 171, 233, 51, 139, 235, 76, 107, 145 })]
		public MokuResultSetRequestBuilder(global::dramevel.ip.bi.bics.poly.provider.conn.request.AbstractMokuResultSetRequest request) : base(request)
		{
			this.deltaDrills = new global::java.util.ArrayList();
			this.plannedValues = new global::java.util.ArrayList();
			// Other kinds of `AbstractMokuResultSetRequest` still provide `getDeltaDrills`, but
			// their drills are not carried over, and the list stays empty.
			if (request is global::dramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest)
			{
				// Copying into a new `ArrayList` means later `addDeltaDrills` calls do not change
				// the source request's list.
				this.deltaDrills = new global::java.util.ArrayList((global::java.util.Collection)request.getDeltaDrills());
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 109 })]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/va" + "lue/MokuPlannedValue<Ljava/lang/Number;" + ">;>;)Lcom/sap/ip/bi/bics/poly/provid"
			 + "er/conn/request/builder/MokuResultSetRequestBuilder;")]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.builder.MokuResultSetRequestBuilder addPlannedValues(global::java.util.List plannedValues)
		{
			// Same append rule as `addDeltaDrills`: input order is kept and duplicates are not
			// removed.
			this.plannedValues.addAll(plannedValues);
			return this;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(56)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet submit()
		{
			// Builds a fresh request on every call, so calls made with the same builder state send
			// equal requests. It relies on `qv` from the base, which the no-argument constructor
			// does not set here.
			return this.qv.getResultSet(build());
		}

		#pragma warning disable 1591

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("clearResultAggregations", "(Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension;)Lco" +
			"m.sap.ip.bi.bics.poly.provider.conn.request.builder.AbstractMokuResultSetRequ" +
			"estBuilder;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.builder.AbstractMokuResultSetRequestBuilder __n15ea69fb449a3a5d62a3df4a(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension imd)
		{
			// Exposes `clearResultAggregations` under the abstract builder's signature and
			// dispatches to the override above, which returns this builder.
			return clearResultAggregations(imd);
		}
	}
}
