/*
 * A fluent builder for level requests. Each setter stores its value, on this class for the
 * hierarchy id or on the inherited base fields otherwise, and returns this so calls can be
 * chained. build first lets the base builder make its result set request, then wraps that request
 * with the hierarchy id in a MokuLevelRequest. Setters must therefore run before build, because
 * build reads the fields only when it is called. The builder cannot submit a request itself.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.member
{
	public class MokuLevelRequestBuilder : dramevel.ip.bi.bics.poly.provider.conn.request.builder.MokuResultSetRequestBuilder
	{
		/// <summary>
		/// The only state this class adds to the base builder. It is null until setHierarchyId is
		/// called, and build passes it on unchanged.
		/// </summary>
		private string hierarchyId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(12)]
		public MokuLevelRequestBuilder()
		{
		}

		public virtual MokuLevelRequestBuilder setHierarchyId(string hierarchyId)
		{
			this.hierarchyId = hierarchyId;
			return this;
		}

		/// <summary>
		/// Writes the inherited field and returns this typed as the subclass, so chaining can go on
		/// to setHierarchyId.
		/// </summary>
		public virtual MokuLevelRequestBuilder setQueryComposition(dramevel.ip.bi.bics.poly.api.query.IPolyQueryComposite queryComposition)
		{
			base.queryComposition = queryComposition;
			return this;
		}

		public virtual MokuLevelRequestBuilder setLayout(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLayoutSection layout)
		{
			base.layout = layout;
			return this;
		}

		[Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;)Lcom/sap/ip/bi/bics/poly/provider/conn/request/member/MokuLevelRequestBuilder;")]
		public virtual MokuLevelRequestBuilder setDrillableProperties(java.util.Map drillableProperties)
		{
			base.drillableProperties = drillableProperties;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(38)]
		public override global::dramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest build()
		{
			return new MokuLevelRequest(hierarchyId, base.build());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(43)]
		public override dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet submit()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// Forwards to build, so it also returns the wrapping MokuLevelRequest, typed as
		/// MokuResultSetRequest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[NameSig("build", "()Ldramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual MokuResultSetRequest buildResultSetRequest() => build();
	}
}
