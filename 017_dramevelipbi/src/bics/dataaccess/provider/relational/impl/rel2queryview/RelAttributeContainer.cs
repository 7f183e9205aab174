/*
 * Wraps a relational attribute for the query view and exposes its sub-attributes as RelAttribute
 * objects. getAttributes builds that child list on its first call, numbering the children from 0,
 * and caches it. getAttribute, getMdAttributes and setRelatedFields all go through getAttributes,
 * so whichever of them runs first fixes the child list. setRelatedFields adds each child's related
 * fields to this object's own after the base class has set its own. The member-access and
 * result-set lists are created empty on demand and handed to callers.
 */
using java;
using System.Collections.Generic;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview {
    public class RelAttributeContainer : dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttributeContainer, dramevel.ip.bi.@base.application.@base.IObject {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getAttributes() 
        {
            // With no sub-attributes a fresh empty list is returned and nothing is cached, so the
            // attributes field stays null.
            if (relAttribute.hasAttributes()) 
            {
                if (attributes == null) 
                {
                    // The list is built only on the first call. From then on this cached list is
                    // returned, so later changes to the wrapped attribute's children are not
                    // picked up.
                    attributes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), 0);
                    global::java.util.Iterator i = relAttribute.getAttributes().iterator();
                    // Each child gets its position as its index: three children become
                    // RelAttribute objects with indexes 0, 1 and 2.
                    int j = 0;
                    while (i.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute attribute = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute)i.next();
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)attributes).add(new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelAttribute(queryView, attribute, j++));
                    }
                }
                return attributes;
            }
            return global::java.util.Collections.emptyList();
        }

        /// <summary>
        /// The index is what getAttributeIndex returns. queryView is passed to the base constructor
        /// and also kept here, because every child RelAttribute is created with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RelAttributeContainer(dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute relAttribute, int index) : base(queryView, relAttribute)
        {
            this.index = index;
            this.queryView = queryView;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView getQueryView() 
        {
            return queryView;
        }

        virtual internal int getAttributeIndex() 
        {
            return index;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void setRelatedFields() 
        {
            base.setRelatedFields();
            global::java.util.List attr = getAttributes();
            if (attr.size() > 0) 
            {
                for (int j = 0, j1 = attr.size(); j < j1; j++)
                {
                    // Each child is treated as a RelInfoObject, and a child whose getRelatedFields
                    // returns null contributes nothing.
                    global::java.util.Collection fields = ((dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObject)attr.@get(j)).getRelatedFields();
                    if (fields != null) 
                    {
                        global::java.util.Iterator f = fields.iterator();
                        while (f.hasNext())
                        {
                            dramevel.ip.bi.bics.dataaccess.provider.relational.IField f2 = (dramevel.ip.bi.bics.dataaccess.provider.relational.IField)f.next();
                            addRelatedField(f2);
                        }
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute getAttribute(string name) 
        {
            // Called only to fill the attributes field. When there are no sub-attributes the field
            // stays null and the lookup returns null.
            getAttributes();
            if (attributes != null) 
            {
                // The lookup is by name, through the list's get(name) overload, not by position.
                return (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)attributes).@get(name);
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getMemberAccessAttributes() 
        {
            // Returns null, not an empty list, while the wrapped attribute has no sub-attributes,
            // so callers must check for null. Otherwise the same list instance is returned on
            // every call, and changes callers make to it persist.
            if (relAttribute.hasAttributes() && memberAccessAttributes == null) 
            {
                memberAccessAttributes = new global::java.util.ArrayList(2);
            }
            return memberAccessAttributes;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getResultSetAttributes() 
        {
            // Same rule as the member-access list: null without sub-attributes, otherwise one
            // lazily created list returned on every call.
            if (relAttribute.hasAttributes() && resultSetAttributes == null) 
            {
                resultSetAttributes = new global::java.util.ArrayList(2);
            }
            return resultSetAttributes;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getMdAttributes() 
        {
            // Metadata view of the children: the same list that getAttributes returns.
            return getAttributes();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectMember createMember(string name, object providerObjectKey) 
        {
            // Members created for this container are RelAttributeContainerMember objects bound to
            // this instance.
            return new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelAttributeContainerMember(this, name, providerObjectKey);
        }

        int index;

        dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView queryView;

        /// <summary>
        /// Null until getAttributes first runs with sub-attributes present.
        /// </summary>
        dramevel.ip.bi.@base.application.@base.IModifiableListBase attributes;

        global::java.util.List memberAccessAttributes;

        global::java.util.List resultSetAttributes;
    }
}
