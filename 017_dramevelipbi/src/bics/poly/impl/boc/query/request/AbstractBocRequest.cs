/*
 * Abstract base for BOC result-set requests that adds nothing but the requirement that each
 * subclass return its underlying poly request from getPolyRequest.
 */
using System;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.poly.impl.boc.query.request
{

	public abstract class AbstractBocRequest : java.lang.Object, dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequestBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]public AbstractBocRequest()
		{
		}
		[IKVM.Attributes.HideFromReflection()]
		public abstract dramevel.ip.bi.bics.poly.api.request.@base.IPolyBaseRequest getPolyRequest();
	}
}
