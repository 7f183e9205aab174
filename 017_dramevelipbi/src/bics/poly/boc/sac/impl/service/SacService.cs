/*
 * Creates SAC sessions over a given IHttp. Both factory methods build a SacSession from the same
 * IHttp and differ only in the URL modifier they supply: one for the Java service and one for the
 * XS engine, which also takes a tenant. setJsonService keeps nothing on this instance and passes
 * the service to a static method of SacConnectionJsonServiceFactory.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.service;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.service
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.boc.sac.api.ISacService",
		"dramevel.ip.bi.bics.json.api.IJsonConsumer"
	})]
	public class SacService : java.lang.Object, ISacService, IPolyService, IJsonConsumer
	{
		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SacService()
		{
		}

		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ISacSession newSacServiceSessionJava(IHttp http)
		{
			// The same http object goes both to the URL modifier and to the session.
			return new SacSession(new SacJavaServiceHttpUrlModifier(http), http);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(22)]
		public virtual ISacSession newSacServiceSessionXS(IHttp http, string tenant)
		{
			// The tenant reaches only the URL modifier; the session itself receives only http.
			return new SacSession(new SacXsEngineHttpUrlModifier(http, tenant), http);
		}

		[LineNumberTable(new byte[]
		{
			159, 169, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setJsonService(IJsonService service)
		{
			SacConnectionJsonServiceFactory.setJsonService(service);
		}
	}
}
