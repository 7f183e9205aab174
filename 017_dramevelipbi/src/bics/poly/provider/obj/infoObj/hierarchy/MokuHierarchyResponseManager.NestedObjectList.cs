using System.Collections.Generic;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using dramevel.ip.bi.@base.application.@base;

    using AbstractList = java.util.AbstractList;
    using Collections = java.util.Collections;
    using List = java.util.List;
	
	/// <summary> This class is used to manage the filling of the responses. It receives
	/// informations and stores them internally.
	/// At the end, complete memberInformations can be accessed.
	/// </summary>
	//---------------------------------------------------------------------------
	#region class MokuHierarchyResponseManager

	internal sealed partial class MokuHierarchyResponseManager
	{

		//---------------------------------------------------------------------------
		#region newHierarchyObjects

		/// <summary> Returns a list of hierarchy objects, one for each member.
		/// The hierarchy objects are created when they are accessed.
		/// </summary>
		/// <returns> List of {@link HierarchyObject} objects.
		/// </returns>
		public List newHierarchyObjects()
		{
			// Each call returns a new view over this manager; its contents follow the manager's
			// current state instead of a snapshot.
			return new AnonymousHierarchyObjectsList(this);
		}

		#endregion

        private sealed class AnonymousHierarchyObjectsList : AbstractList
        {
            private readonly MokuHierarchyResponseManager outer;

            public AnonymousHierarchyObjectsList(MokuHierarchyResponseManager outer)
            {
                this.outer = outer;
            }

            public override int size()
            {
                // The size tracks idMembers at call time, so members added later become visible
                // through an existing list.
                return outer.idMembers.size();
            }

            public override object get(int index)
            {
                // A new object is built on every get, so two calls with the same index return
                // distinct instances; the index is not range-checked here.
                return new HierarchyIObject(this, index);
            }
        }
	}
	#endregion
}
