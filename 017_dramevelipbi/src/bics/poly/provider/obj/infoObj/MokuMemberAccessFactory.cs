/*
 * Finds dimension members in one of two ways: locally, by name against a dimension object, or by
 * submitting a member request through the builder passed to the constructor. The selection-based
 * overload first checks whether it can answer without a request. An invalid selection gives an
 * empty list, and a single included null or empty member selection returns that special member
 * from the dimension. Only otherwise does it set the selection and limit on the builder and submit
 * it. A maxMembers of zero or less means no limit, and the dimension always comes from the
 * builder.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj
{
	public class MokuMemberAccessFactory : java.lang.Object
	{
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 175, 102, 115, 107, 103, 105, 103, 233, 59, 232, 73 })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/util/List;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/IMokuInfoObject;)Ljava/util/" +
			"List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMember;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static java.util.List getMembers(java.util.List names, IMokuInfoObject dimension)
		{
			// Keeps the order of the names. Entries that are not strings, and names the dimension
			// cannot resolve to a member, are skipped, so the result can be shorter than the
			// input; a repeated name yields a repeated member.
			java.util.ArrayList members = new java.util.ArrayList();
			java.util.Iterator iterator = names.iterator();
			while (iterator.hasNext())
			{
				object next = iterator.next();
				if (next is string)
				{
					string name = (string)next;
					dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember member = dimension.getMember(name);
					if (member != null)
					{
						members.add(member);
					}
				}
			}
			return members;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 162, 104, 103 })]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MokuMemberAccessFactory(dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder requestBuilder)
		{
			this.requestBuilder = requestBuilder;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)29)]
		[IKVM.Attributes.SignatureAttribute("(Ljava/util/List;)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMe" +
			"mber;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(java.util.List names)
		{
			// The builder's dimension is cast to IMokuInfoObject, so this throws
			// InvalidCastException if that dimension does not implement it.
			return getMembers(names, (IMokuInfoObject)getDimension());
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)55)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMe" +
			"mber;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers()
		{
			// Submits the shared builder as it stands, without setting a selection or limit here.
			return requestBuilder.submit().getMembers();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)51)]
		[IKVM.Attributes.SignatureAttribute("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMem" +
			"ber;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(int maxMembers)
		{
			// The limit is set on the shared builder before submitting; every other request method
			// here uses that same builder.
			return requestBuilder.setMemberLimit(java.lang.Integer.valueOf(maxMembers)).submit().getMembers();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)63)]
		[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljav" +
			"a/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimens" +
			"ionMember;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection)
		{
			// Zero stands for no limit in the two-argument overload.
			return getMembers(selection, 0);
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 17, 103, 116, 102, 143, 108, 136, 118, 107, 147, 107, 108, 102, 136, 169 })]
		[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Lj" +
			"ava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDim" +
			"ensionMember;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent inputSelection, int maxMembers)
		{
			// A selection that is not an IMokuComponentBase throws InvalidCastException here. Null
			// passes the cast and is handled below.
			dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentBase selection = (dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentBase)inputSelection;
			// Zero or negative maxMembers means no limit: 50 becomes Integer 50, while 0 or -3
			// become null.
			java.lang.Integer memberLimit = maxMembers > 0 ? java.lang.Integer.valueOf(maxMembers) : null;
			if (selection == null)
			{
				// With no selection the unrestricted overloads are used. For example, maxMembers
				// 10 calls getMembers(10) and maxMembers 0 calls getMembers().
				return memberLimit == null ? this.getMembers() : this.getMembers(memberLimit.intValue());
			}
			// An invalid selection returns an immutable empty list without sending any request.
			if (!selection.validate(false))
			{
				return java.util.Collections.emptyList();
			}
			// Only a single included member can be answered from the dimension. An excluded single
			// member, or any larger selection, falls through to a request.
			if (selection.isSingleMemberSelection() && !selection.isExclude())
			{
				if (selection.isNullMemberSelection())
				{
					return java.util.Collections.singletonList(getDimension().getNullMember());
				}
				if (selection.isEmptyMemberSelection())
				{
					dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember emptyMember = getDimension().getEmptyMember();
					// When the dimension has no empty member the result is an empty list rather
					// than a list holding null.
					if (emptyMember == null)
					{
						return java.util.Collections.emptyList();
					}
					return java.util.Collections.singletonList(emptyMember);
				}
			}
			// memberLimit may be null here; it is handed to the builder as is.
			return requestBuilder.setSelection(selection).setMemberLimit(memberLimit).submit().getMembers();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)59)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest getMemberRequest()
		{
			// Builds the request from the builder's current settings without submitting it.
			return requestBuilder.build();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)47)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getMember(string name, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
		{
			// Resolved by the dimension alone, without building or submitting a request.
			return getDimension().getMember(name, hierarchy);
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)25)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getDimension()
		{
			return requestBuilder.getDimension();
		}
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder requestBuilder;
	}
}
