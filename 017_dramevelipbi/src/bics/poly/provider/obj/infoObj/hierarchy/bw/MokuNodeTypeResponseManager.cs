namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw
{
	using System.Runtime.CompilerServices;

	using List = java.util.List;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	/// <summary>
	/// @since  7.5.7 The request managers serve as an easy to use accessor to the response.
	/// </summary>
	public class MokuNodeTypeResponseManager : java.lang.Object
	{
		/// <summary>
		/// The list is kept as passed in, not copied, so changes to the response's member list show
		/// through this manager.
		/// </summary>
		[SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		internal readonly List members;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuNodeTypeResponseManager newInstance(MokuNodeTypeFetchResponseObject mokuNodeTypeFetchResponseObject)
		{
			return new MokuNodeTypeResponseManager(mokuNodeTypeFetchResponseObject.getMembers());
		}

		/// <summary>
		/// Each call wraps the same member list in a new live view that maps every member to its
		/// node type compound id (see NodeTypeCompoundIdList).
		/// </summary>
		[SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List newNodeTypeCompoundIds()
		{
			return new NodeTypeCompoundIdList(this);
		}

		[SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;)V")]
		private MokuNodeTypeResponseManager(List members)
		{
			this.members = members;
		}
	}

}
