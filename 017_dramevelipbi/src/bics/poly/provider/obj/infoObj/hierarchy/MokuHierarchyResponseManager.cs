/*
 * Wraps the id and text member lists from a hierarchy fetch response and exposes them as a lazily
 * built list of hierarchy objects. newInstance is the only way to build a manager.
 * newHierarchyObjects returns a view whose size follows idMembers and whose get creates a
 * HierarchyMemberObject on each call.
 */
using System;
using java.util;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.provider.obj.member;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public class MokuHierarchyResponseManager : java.lang.Object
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
			return new MokuHierarchyResponseManager(responseObject.getIdMembers(), responseObject.getTextMembers());
		}

		public virtual List newHierarchyObjects()
		{
			return new HierarchyObjectList(this);
		}
	}

	/// <summary> Returns a list of hierarchy objects, one for each member.
	/// The hierarchy objects are created when they are accessed.
	/// </summary>
	internal sealed class HierarchyObjectList : AbstractList
	{
		private readonly MokuHierarchyResponseManager outer;

		public HierarchyObjectList(MokuHierarchyResponseManager outer)
		{
			this.outer = outer;
		}

		internal static MokuHierarchyResponseManager getManager(HierarchyObjectList list)
		{
			return list.outer;
		}

		public override int size()
		{
			return outer.idMembers.size();
		}

		/// <summary>
		/// Nothing is cached: each call returns a new object for the index, so repeated gets give
		/// distinct instances.
		/// </summary>
		public override object get(int index)
		{
			return new HierarchyMemberObject(this, index);
		}
	}
}
