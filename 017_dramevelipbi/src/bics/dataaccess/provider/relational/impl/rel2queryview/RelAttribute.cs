/*
 * Represents a relational attribute inside a Rel2QueryView as an IProviderQvAttribute.
 * Construction and member handling come from RelAttributeContainer, and this subclass supplies two
 * things. Its segment characteristic lists are always empty. Its createMember hook decides that
 * members built for this attribute are RelAttributeMember objects linked back to it.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

using global::java.lang;
using global::java.util;
using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview;
using global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
    [Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute"
	})]
    [Modifiers(Modifiers.Super)]
    internal sealed class RelAttribute : global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute
    {
        // Hands the container, the wrapped role-support attribute and the attribute's query-view
        // id straight to RelAttributeContainer, with no checks here.
        [LineNumberTable(new byte[]
		{
			159, 154, 105
		}), MethodImpl(MethodImplOptions.NoInlining)]
        internal RelAttribute(dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView container, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute delegate_, int attributeQvId) : base(container, delegate_, attributeQvId)
        {
        }
        // Relational attributes report no segment characteristics, so callers always get an empty
        // list.
        [LineNumberTable(20), MethodImpl(MethodImplOptions.NoInlining)]
        public global::java.util.List getSegmentCharacteristics()
        {
            // Collections.EMPTY_LIST is the shared immutable empty list, so a caller that tries to
            // add to the result gets UnsupportedOperationException instead of changing state.
            return global::java.util.Collections.EMPTY_LIST;
        }
        [LineNumberTable(28), MethodImpl(MethodImplOptions.NoInlining)]
        public global::java.util.List getSegmentMdCharacteristics()
        {
            // Same shared immutable empty list as above, for the master-data segment
            // characteristics.
            return global::java.util.Collections.EMPTY_LIST;
        }
        // Overrides the container's member factory hook. Each call builds a new RelAttributeMember
        // that holds this attribute, the given name and the delegate object, so members always
        // point back to the attribute that created them.
        [LineNumberTable(37), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectMember createMember(string name, object @delegate)
        {
            return new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelAttributeMember(this, name, @delegate);
        }
    }
}
