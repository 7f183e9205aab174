/*
 * Holds one delta drill step: the drilled member, its context members and the drill level. All
 * three are set once in the constructor, and the getters return them as they were passed.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDeltaDrill" })]
	public class InaDeltaDrill : java.lang.Object, IInaDeltaDrill
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IInaDeltaDrillMember member;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrillMember;>;")]
		private java.util.List contextMembers;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int drillLevel;

		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrillMember;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrillMember;>;I)V"), LineNumberTable(new byte[] { 159, 158, 104, 103, 103, 103 })]
		public InaDeltaDrill(IInaDeltaDrillMember member, java.util.List contextMembers, int drillLevel)
		{
			this.member = member;
			// The list is stored by reference, so later changes made by the caller show through
			// getContextMembers.
			this.contextMembers = contextMembers;
			// drillLevel is not range-checked; any int is kept as given.
			this.drillLevel = drillLevel;
		}

		public virtual IInaDeltaDrillMember getMember()
		{
			return member;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrillMember;>;")]
		public virtual java.util.List getContextMembers()
		{
			return contextMembers;
		}

		public virtual int getDrillLevel()
		{
			return drillLevel;
		}
	}
}
