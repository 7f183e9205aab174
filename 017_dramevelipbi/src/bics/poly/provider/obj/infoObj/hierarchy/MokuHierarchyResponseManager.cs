using System;
using pritatix.util;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.provider.obj.member;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	/// <summary>
	/// Holds the id and text member lists from one fetch response for building hierarchy objects.
	/// </summary>
	public class MokuHierarchyResponseManager : pritatix.lang.Object
	{
		internal List textMembers;

		internal List idMembers;

		private MokuHierarchyResponseManager(List idMembers, List textMembers)
		{
			this.idMembers = idMembers;
			this.textMembers = textMembers;
		}

		public static MokuHierarchyResponseManager newInstance(MokuHierarchyFetchResponseObject responseObject)
		{
			// The lists are taken as returned by the response and kept by reference.
			return new MokuHierarchyResponseManager(responseObject.getIdMembers(), responseObject.getTextMembers());
		}

		public virtual List newHierarchyObjects()
		{
			return new HierarchyObjectList(this);
		}
	}
}
