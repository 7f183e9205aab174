/*
 * Supplies a fixed query identifier for a query setup request. It stores a short id and a fully
 * qualified id given at construction and returns them unchanged, and it reports no connection id.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.manager
{
	[Modifiers(Modifiers.Super), SourceFile("InaRequestFactory.java"), InnerClass(null, default(Modifiers))]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.manager.InaRequestFactory", "newQuerySetupRequest", "(Ljava.util.Set;Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo;)Ldramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.query.IPolyQueryId"
	})]
	internal sealed class QuerySetupQueryId : java.lang.Object, IPolyQueryId, IPolyIdentifiable
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(28)]
		internal QuerySetupQueryId(InaRequestFactory inaRequestFactory, string text, string text2)
		{
			this.factory = inaRequestFactory;
			// The second argument becomes the short id and the third the fully qualified id.
			// Swapping them at the call site swaps what getId and getFullyQualifiedId return.
			this.shortQueryId = text;
			this.fullQueryId = text2;
		}

		public string getId()
		{
			return this.shortQueryId;
		}

		public string getFullyQualifiedId()
		{
			return this.fullQueryId;
		}

		public string getConnectionId()
		{
			// Always null, so callers cannot obtain a connection id from this identifier.
			return null;
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal InaRequestFactory factory;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private string shortQueryId;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private string fullQueryId;
	}
}
