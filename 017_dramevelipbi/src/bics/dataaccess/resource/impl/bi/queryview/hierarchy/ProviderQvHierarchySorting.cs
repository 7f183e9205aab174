/*
 * Adds hierarchy sorting on top of ProviderQvSorting. setSortByHierarchy switches the sorting to
 * hierarchy mode by writing into the inherited state: type "H", ascending direction, and zero for
 * the attribute and data cell ids. It then raises a state-changed event. If the type is already
 * HIERARCHY, nothing is written and no event is raised. The constructor passes all its arguments
 * to the base class, and the static constructor initializes ProviderQvSorting first.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchySorting" })]
    public class ProviderQvHierarchySorting : ProviderQvSorting, IProviderQvHierarchySorting, IProviderQvSorting
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static new void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 167, 105 })]
        public ProviderQvHierarchySorting(ProviderQueryView queryView, ProviderInfoObject baseObject, IRfcStructure jcoSorting)
            : base(queryView, baseObject, jcoSorting)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
           159,
           175,
           112,
           117,
           107,
           113,
           113,
           139
        })]
        public virtual void setSortByHierarchy()
        {
            if (getType() != Sorting.Type.HIERARCHY)
            {
                // Writing type "H" is what makes later getType calls return HIERARCHY, so repeated
                // calls hit the guard above.
                state.set("TYPE", "H");
                setDirection(Sorting.Direction.ASCENDING);
                // Attribute and data cell ids are cleared to 0 because a hierarchy sort is not
                // tied to either of them.
                state.set("ATTRIBUTE_ID", 0);
                state.set("DATA_CELL_ID", 0);
                // Raised once, after all fields are set, so listeners see the complete new
                // sorting.
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        [HideFromJava]
        static ProviderQvHierarchySorting()
        {
            // Ensures the base ProviderQvSorting type is initialized before this class is used.
            ProviderQvSorting.EnsureInitialized();
        }
    }
}
