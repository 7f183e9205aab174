/*
 * Extends PipeConnection so that result-set and member fetches are wrapped in statistics
 * callbacks. For each call, an override gets a new callback from the factory's
 * connection-callbacks factory, tagged with the request type. It then calls eventStart, runs the
 * base implementation and calls eventEnd. Finally it returns the base result unchanged. All other
 * connection behavior is inherited as is.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.connection.resource;

using dramevel.ip.bi.bics.poly.conn.api.conn;
using dramevel.ip.bi.bics.poly.pipe.api;
using dramevel.ip.bi.bics.poly.api.factory;

using dramevel.ip.bi.bics.poly.api.connection.callback;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.resultSet;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.pipe.impl.conn
{
	public class PipeConnectionWithStatistics : PipeConnection
	{
		[LineNumberTable(new byte[] { 159, 167, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PipeConnectionWithStatistics(IPolyConnectionResource connectionResource, IConnection connection, IPipe pipe, IPolyMultiFactory polyFactory) : base(connectionResource, connection, pipe, polyFactory)
		{
		}

		[LineNumberTable(new byte[] { 159, 172, 119, 102, 104, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPolyResultSet newResultSet(IPolyResultSetRequest polyRequest)
		{
			// A new callback is created for each fetch and tagged RESULTSET_FETCH, so every call
			// is measured on its own.
			IPolyStatisticCallback iPolyStatisticCallback = this.getFactory().getConnectionCallbacksFactory().newStatisticsCallback(PolyRequestType.RESULTSET_FETCH, true);
			iPolyStatisticCallback.eventStart();
			// eventStart and eventEnd surround only the base call. If the base call throws, the
			// exception propagates and eventEnd is not reached.
			IPolyResultSet result = base.newResultSet(polyRequest);
			iPolyStatisticCallback.eventEnd();
			return result;
		}

		[LineNumberTable(new byte[] { 159, 181, 119, 102, 104, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPolyMemberCollection newMembers(IPolyMemberRequest request)
		{
			// This is the same pattern as newResultSet, tagged MEMBER_FETCH so member fetches are
			// recorded separately from result-set fetches.
			IPolyStatisticCallback iPolyStatisticCallback = this.getFactory().getConnectionCallbacksFactory().newStatisticsCallback(PolyRequestType.MEMBER_FETCH, true);
			iPolyStatisticCallback.eventStart();
			IPolyMemberCollection result = base.newMembers(request);
			iPolyStatisticCallback.eventEnd();
			return result;
		}
	}
}
