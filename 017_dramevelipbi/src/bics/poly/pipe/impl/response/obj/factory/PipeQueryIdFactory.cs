/*
 * Builds a lookup from internal id strings to query id objects once, when the object is
 * constructed, and then only reads from it. The constructor asks the supplied simple object
 * factory for each query id's internal id and uses that string as the map key. getId answers from
 * the finished map, so ids added to the source list later are not seen.
 */
using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
	public class PipeQueryIdFactory : Object, IConnQueryIdFactory
	{
		/// <summary>
		/// Keys are internal id strings and values are the matching query ids; the map is filled
		/// only in the constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/"
			+ "poly/api/query/IPolyQueryId;>;")]
		private Map queryIds;

		[LineNumberTable(new byte[] { 159, 163, 104, 113, 120, 52, 168 })]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>"
			+ ";Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactor"
			+ "y<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;+Lcom/sap/ip/b"
			+ "i/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/qu"
			+ "ery/member/drillable/IPolyDrillableMember;+Lcom/sap/ip/bi/bics/poly/api/query/i"
			+ "nfoObject/IPolyAttribute;+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IP"
			+ "olyAttributeMember;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap"
			+ "/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;)V")]
		public PipeQueryIdFactory(List existingQueryIds, IPipeSimpleObjectFactory simplePipeFactory)
		{
			PipeQueryIdFactory pipeQueryIdFactory = this;
			// The map is sized to the list length; for example, 3 ids give initial capacity 3.
			this.queryIds = (Map)new HashMap(existingQueryIds.size());
			Iterator iterator = existingQueryIds.iterator();
			while (iterator.hasNext())
			{
				IPolyQueryId next = (IPolyQueryId)iterator.next();
				// Two ids with the same internal id share one key, so the later one in list order
				// overwrites the earlier one.
				this.queryIds.put((object)simplePipeFactory.getInternalId(next), (object)next);
			}
		}

		[LineNumberTable(30)]
		public virtual IPolyQueryId getId(string internalId)
		{
			// An unknown internal id gives null, because a Java map returns null for an absent
			// key.
			return (IPolyQueryId)this.queryIds.get((object)internalId);
		}
	}
}
