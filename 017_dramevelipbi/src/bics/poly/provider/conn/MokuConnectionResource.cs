/*
 * Adapts an IPolyConnectionResource to IConnectionResourceContainer by keeping the wrapped
 * resource and exposing its connection object.
 */
using java;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.@base.service.connection;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.provider.conn
{
	[Implements(new String[] {
		"dramevel.ip.bi.base.service.connection.IConnectionResourceContainer"
	})]
	public class MokuConnectionResource : java.lang.Object, IConnectionResourceContainer
	{
		// Fixed at construction and not checked for null, so a null argument only fails later,
		// when getConnectionResource dereferences it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyConnectionResource connectionResource;


		public virtual IPolyConnectionResource getPolyConnectionResource()
		{
			return connectionResource;
		}


		[LineNumberTable(new byte[] {
			159, 152, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public MokuConnectionResource(IPolyConnectionResource connectionResource)
		{
			this.connectionResource = connectionResource;
		}


		// Asks the wrapped resource for its connection object on every call rather than caching
		// it.
		[LineNumberTable(20), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Object getConnectionResource()
		{
			return connectionResource.getConnectionObject();
		}
	}
}
