/*
 * Presents the outer manager's members list as a java.util.List of strings. Each element is
 * converted when it is accessed, and nothing is copied.
 */
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using java;
using java.lang;
using java.util;


namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw
{
	internal sealed class NodeTypeCompoundIdList : java.util.AbstractList
	{
		private readonly MokuNodeTypeResponseManager outerInstance;

		internal NodeTypeCompoundIdList(MokuNodeTypeResponseManager outerInstance)
		{
			this.outerInstance = outerInstance;
		}

		public override object get(int index)
		{
			// Each member is cast to MokuDimensionMemberNode and its stored object to string, so a
			// member of any other type fails at this get.
			return (string)((MokuDimensionMemberNode)outerInstance.members.get(index)).getStoredObject();
		}

		public override int size()
		{
			// Size reads the live members list, so later changes to that list show up here.
			return outerInstance.members.size();
		}
	}
}
