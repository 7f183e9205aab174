/*
 * Holds one delta drill request: the member to drill, its context members and a drill level. All
 * three are set only in the constructor and have no setters. The list is kept as passed, not
 * copied, so later changes the caller makes to it show through getContextMembers. The explicit
 * IPolyDeltaDrill.getMember lets the interface return its general member type while the public
 * method returns the concrete MokuDeltaDrillMember.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill
{
	using System;
	
	using com = com;
	using IKVM.Attributes;
	
	
	[Implements(new System.String[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrill"})]
	public class MokuDeltaDrill:java.lang.Object, dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrill
	{
		[Modifiers(Modifiers.Private)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/conn/request/deltaDrill/MokuDeltaDrillMember;>;")]
		private java.util.List contextMembers;
		[Modifiers(Modifiers.Private)]
		private int drillLevel;
		[Modifiers(Modifiers.Private)]
		private MokuDeltaDrillMember member;
		
        // No null or range checks are made; any member, list or level is stored as given.
        [LineNumberTable(new byte[]{6, 159, 232, 57, 170})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/conn/request/deltaDrill/MokuDeltaDrillMember;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/conn/request/deltaDrill/MokuDeltaDrillMember;>;I)V")]
		public MokuDeltaDrill(MokuDeltaDrillMember member, java.util.List contextMembers, int drillLevel)
		{
			this.member = member;
			this.contextMembers = contextMembers;
			this.drillLevel = drillLevel;
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/conn/request/deltaDrill/MokuDeltaDrillMember;>;")]
		public virtual java.util.List getContextMembers()
		{
			return contextMembers;
		}
		
		public virtual MokuDeltaDrillMember getMember()
		{
			return member;
		}
		
		public virtual int getDrillLevel()
		{
			return drillLevel;
		}
		
		// Explicit interface member that forwards to the public getMember, so both return the same
		// object.
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrillMember dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrill.getMember()
		{
			return getMember();
		}
	}
}
