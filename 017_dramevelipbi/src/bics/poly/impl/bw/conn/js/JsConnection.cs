/*
 * Layout capability held by its owning BwJsConnection that never forces measures onto the none
 * axis.
 */
using System;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	internal sealed class JsConnection : java.lang.Object, dramevel.ip.bi.bics.poly.ina.api.IInaLayoutCapability
	{
		internal BwJsConnection owner;

		internal JsConnection(BwJsConnection owner)
		{
			this.owner = owner;
		}

		public bool forceMeasuresToAxisNone()
		{
			return false;
		}
	}
}
