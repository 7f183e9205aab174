/*
 * Holds a list of dimension members, typed in its Java signature as IMokuDimensionMember; the
 * constructor stores the given list reference and getMembers returns that same reference, so later
 * changes to the list show through and a null list stays null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw
{
	public class MokuNodeTypeFetchResponseObject : java.lang.Object
	{
		 [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		[SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/memb" +
			"er/dimension/IMokuDimensionMember;>;")]
		private List members;

		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 153, 104, 103})]
		[SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/mem" +
			"ber/dimension/IMokuDimensionMember;>;)V")]
		public MokuNodeTypeFetchResponseObject(List members)
		{
			MokuNodeTypeFetchResponseObject _ = this;
			this.members = members;
		}
		
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/mem" +
			"ber/dimension/IMokuDimensionMember;>;")]
		public virtual List getMembers()
		{
			return members;
		}
	}
}
