using System.Collections.Generic;


namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw
{
    using System.Runtime.CompilerServices;

	using IMokuDimensionMember = dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember;
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;

	/// <summary>
	/// @since  7.5.7 The request managers serve as an easy to use accessor to the response.
	/// </summary>
	public class MokuNodeTypeResponseManager
	{
		/// <summary>
		/// The list is kept as passed in, not copied, so changes to the response's member list show
		/// through this manager.
		/// </summary>
		internal readonly IList<IMokuDimensionMember> members;

		public static MokuNodeTypeResponseManager newInstance(MokuNodeTypeFetchResponseObject mokuNodeTypeFetchResponseObject)
		{
			return new MokuNodeTypeResponseManager(mokuNodeTypeFetchResponseObject.Members);
		}

		/// <summary>
		/// Each call wraps the same member list in a new TransformingList that maps every member to
		/// its node type compound id.
		/// </summary>
		public virtual IList<string> newNodeTypeCompoundIds()
		{
			return new TransformingList<IMokuDimensionMember, string>(members, MokuNodeTypeResponseManager_NodeTypeCompoundIdTransformer.INSTANCE);
		}

		private MokuNodeTypeResponseManager(IList<IMokuDimensionMember> members)
		{
			this.members = members;
		}
	}

}
