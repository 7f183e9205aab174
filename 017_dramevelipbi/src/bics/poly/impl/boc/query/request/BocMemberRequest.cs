/*
 * Wraps a member request so it can be passed around as a connection-level request. It keeps the
 * request given to its constructor and returns that same reference from getPolyRequest, without
 * checks or copying.
 */
using System;
namespace dramevel.ip.bi.bics.poly.impl.boc.query.request
{
	[global::IKVM.Attributes.Implements(new global::System.String[] { "dramevel.ip.bi.bics.poly.conn.boc.api.request.member.IBocMemberRequest" })]
	public class BocMemberRequest : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.conn.boc.api.request.member.IBocMemberRequest, global::dramevel.ip.bi.bics.poly.conn.boc.api.request.IBocRequest, global::dramevel.ip.bi.bics.poly.conn.api.request.resultSet.IConnRequest
	{

		// Assigned only in the constructor. A null passed there is stored as is and later returned
		// by getPolyRequest.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest memberRequest;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 151, 104, 103 })]
		public BocMemberRequest(global::dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest memberRequest) 
		{
			this.memberRequest = memberRequest;
		}

		public virtual global::dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest getPolyRequest() 
		{
			return memberRequest;
		}
	}
}
