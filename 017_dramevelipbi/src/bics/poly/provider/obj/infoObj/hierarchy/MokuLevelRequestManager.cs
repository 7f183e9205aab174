/*
 * Fetches hierarchy levels for one hierarchy of a query view. newInstance binds the query view and
 * hierarchy. fetchRequest builds a level request, sends it over the query view's connection
 * against the primary query of its composition, and wraps the result together with the static
 * hierarchy level request capabilities.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using java;
	using dramevel.ip.bi.bics.poly.api.response.resultSet;
	using dramevel.ip.bi.bics.poly.provider.conn.request.member;
	using dramevel.ip.bi.bics.poly.provider.qv;
	public partial class MokuLevelRequestManager : global::java.lang.Object
	{
		private dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv;

		private IMokuHierarchy hierarchy;
		[LineNumberTable(new byte[]
		{
			159, 157, 104, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MokuLevelRequestManager(MokuQueryView qv, IMokuHierarchy hierarchy)
		{
			this.qv = qv;
			this.hierarchy = hierarchy;
		}

		[LineNumberTable(21)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuLevelRequestManager newInstance(MokuQueryView qv, IMokuHierarchy hierarchy)
		{
			return new MokuLevelRequestManager(qv, hierarchy);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 167, 114, 127, 3
		})]
		public virtual MokuLevelFetchResponseObject fetchRequest()
		{
			// Every call builds a new request and makes a new connection round trip; no result is
			// kept.
			MokuLevelRequest mokuLevelRequest = MokuLevelRequest.newInstance(this.qv, this.hierarchy);
			IPolyResultSet polyResultSet = this.qv.getConnection().newLevels(mokuLevelRequest, this.qv.getQueryComposition().getPrimaryQuery());
			return new MokuLevelFetchResponseObject(polyResultSet, this.qv.getStaticCapabilities().getHierarchyLevelRequestCapabilites());
		}
	}
}
