/*
 * Models a node type of a query-view hierarchy. It wraps a characteristic info object and a
 * hierarchy, and passes naming, text, value-type and key/text-attribute queries on to that
 * characteristic. It resolves members by name in a fixed order: the characteristic's member cache
 * first, then a special empty member for the key "##", then literal nodes built locally when a
 * boolean application property allows it, and finally a back-end lookup through the hierarchy. The
 * null member, the empty member and the result-set presentation list are built lazily on first
 * request and then kept on the instance. The name-list, unrestricted, count-limited and
 * space-restricted getMembers overloads throw UnsupportedOperationException, and so do the
 * result-set access-mode getters and setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport"
    })]
    public partial class INAQvNodeType : dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport
    {
        // Set on the first call to getEmptyMember, so empty-member resolution, including any
        // back-end fetch, runs at most once per instance. This class only ever sets it to true, so
        // a non-string value type or a fetch that yields nothing is not retried on later calls.
        internal bool emptyMemberRead;

        // Backing field of infoObject. It holds the characteristic that this node type asks for
        // its name, texts, value type and key/text attributes. The constructor fills it by casting
        // the info object it is given.
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic etl;

        // Hierarchy that owns this node type. Null, empty and literal nodes are created against
        // it, and back-end member lookups in getMember and getEmptyMember go through it.
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy;

        // Stays null until getResultSetPresentations first builds it. Because equals and hashCode
        // include it, its lazy creation changes both results.
        internal dramevel.ip.bi.@base.application.@base.IModifiableListBase presentations;

        // Holds the same message text that the access-mode methods below pass to their exceptions;
        // it is assigned in the constructor.
        internal string RESULTSET_ACCESS_MODES_NOT_SUPPORTED;

        // Empty static method. Calling it from another type, as the text node subtype's static
        // constructor does, makes the runtime run this type's static constructor first, because it
        // is an explicit static constructor and a static member is being accessed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void etm()
        {
        }

        // Lets a caller supply the null member. Once it is set, getNullMember returns it instead
        // of creating a default node.
        public virtual void setNullMember(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode node)
        {
            nullMember = node;
        }

        // Stores the empty member in the field that getEmptyMember returns. A value set here is
        // what callers get whenever the lazy resolution does not build a node itself.
        public virtual void setEmptyMember(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode node)
        {
            emptyMember = node;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(79)]
        public override string getName()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this.infoObject).getName();
        }

        // On the first call with no null member set, creates a default null node with an
        // empty-string key. The node is bound to the hierarchy's characteristic and to this node
        // type, then cached so that later calls return the same instance. The cast on return
        // assumes the stored member is an INAQvNode.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 68, 107, 124, 103,
            135
        })]
        public new virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode getNullMember()
        {
            if (nullMember == null)
            {
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNullNode INAQvNullNodeMember = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNullNode(this.hierarchy.getCharacteristic(), this.hierarchy, "");
                INAQvNullNodeMember.setNodeType(this);
                nullMember = INAQvNullNodeMember;
            }
            return (INAQvNode)nullMember;
        }

        // Typed access to the wrapped characteristic. The delegating getters in this class read it
        // through this property.
        protected internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic infoObject
        {
            [global::IKVM.Attributes.HideFromJavaAttribute()]
            get
            {
                return etl;
            }
            internal set
            {
                etl = value;
            }
        }

        // Runs the resolution only on the first call, and only when the characteristic's member
        // value type is a string; for other value types nothing is built and the field is returned
        // as it stands. With node literals enabled, the empty member is a local literal node that
        // needs no back-end call. Otherwise the members for the empty-string key are requested
        // from the back end.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 78, 107, 103, 112,
            107, 114, 101, 246, 69
        })]
        public new virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode getEmptyMember()
        {
            if (!emptyMemberRead)
            {
                emptyMemberRead = true;
                if (getMemberValueType().isString())
                {
                    if (supportsNodeLiterals())
                    {
                        emptyMember = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvLiteralEmptyNode(this, this.hierarchy);
                    }
                    else
                    {
                        // This path does not assign emptyMember itself, so the method returns
                        // whatever the field holds after the fetch, for example a node passed to
                        // setEmptyMember.
                        this.hierarchy.getMembersFromBackEnd(java.util.Collections.singletonList(""));
                    }
                }
            }
            return (INAQvNode)emptyMember;
        }

        // Node literals need two conditions: the characteristic's own literal support, and a
        // boolean application property that defaults to false. If the property is absent, the
        // result is false even when literals are supported.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(133)]
        private bool supportsNodeLiterals()
        {
            if (supportsLiterals() && ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this).getQueryView().getApplication().getProperties().getBooleanValue("PROPERTY_HANA_NODES_FOLLOW_LITERAL_SETTING", false))
            {
                return true;
            }
            return false;
        }

        // Accepts only single-member components. The component is cast to INARange and the name of
        // its low value is resolved through getMember, which gives a one-element list. maxMembers
        // is not consulted. If getMember finds nothing, the list holds one null element. Any other
        // component type throws IllegalArgumentException with the type's name in the message.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            108, 102, 112, 103, 108,
            104, 104, 101, 159, 11
        })]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers)
        {
            java.util.List memberList = new java.util.ArrayList();
            if (selection.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
            {
                // The cast assumes every single-member component passed here is an INARange; any
                // other implementation throws InvalidCastException.
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange INARangeselection = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)selection;
                string name = INARangeselection.getLow().getName();
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = getMember(name);
                memberList.add(member);
            }
            else
            {
                throw java.lang.Throwable.@__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder().append("Illegal ComponentType ").append(selection.getType().getName()).ToString()));
            }
            return memberList;
        }

        // Example: with literals off, the name "X" first misses the cache, is not "##", and then
        // goes to hierarchy.getMembers(["X"]). Only the first returned node that has this node
        // type and is not a leaf is returned. If no node matches, the result is null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            54, 109, 102, 162, 112,
            169, 113, 240, 70, 210,
            120, 124, 2, 232, 69
        })]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(string name)
        {
            // The characteristic's member cache is checked first, looked up by name together with
            // the display-key presentation.
            dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = getCachedMember(name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
            if (member != null)
            {
                return member;
            }
            // The literal is the receiver of the comparison, so a null name causes no exception
            // here and falls through to the next checks.
            if (java.lang.String.instancehelper_equals("##", name))
            {
                return this.getEmptyMember();
            }
            // A null name never gets a literal node and goes on to the back-end lookup. A non-null
            // name becomes a literal node without any back-end check that it exists.
            if (name != null && supportsNodeLiterals())
            {
                return new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvLiteralNode(this, this.hierarchy, name);
            }
            // Back-end lookup for this single name. Leaf nodes and nodes of other node types are
            // skipped.
            java.util.List members = this.hierarchy.getMembers(java.util.Collections.singletonList(name));
            java.util.Iterator iterator = members.iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode node = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode)iterator.next();
                if (((java.lang.Object)node.getNodeType()).Equals(this) && !node.isLeaf())
                {
                    return node;
                }
            }
            return null;
        }

        // Delegated to the characteristic. getEmptyMember uses this value to decide whether an
        // empty member is resolved at all.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(99)]
        public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return self.infoObject.getMemberValueType();
        }

        // Delegated to the characteristic. This value also picks the default presentation that
        // getResultSetPresentations adds.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(74)]
        public override bool haveMembersText()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return self.infoObject.haveMembersText();
        }

        // Built once on the first call. The new modifiable list has the wrapped characteristic
        // registered for its state-changed events, and it starts with TEXT when members have
        // texts, or DISPLAY_KEY otherwise. Later calls return the same list, so a later change in
        // haveMembersText does not change its contents.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 127, 107, 107, 118,
            107, 113, 101, 177
        })]
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataac" + "cess/base/constants/Presentation;>;")]
        public override dramevel.ip.bi.@base.application.@base.IModifiableListBase getResultSetPresentations()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            if (presentations == null)
            {
                presentations = new dramevel.ip.bi.@base.application.@base.impl.ModifiableList();
                presentations.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, self.infoObject);
                if (haveMembersText())
                {
                    presentations.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                }
                else
                {
                    presentations.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                }
            }
            return presentations;
        }

        public override dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy getHierarchy()
        {
            return this.hierarchy;
        }

        // The base characteristic is built from the info object's query view and name. The info
        // object must also be an INAQvCharacteristic, because it is cast for the delegation field;
        // any other type throws InvalidCastException. Member-access sorting starts as the only
        // capability, and supports and getSupportedCapabilities report from that list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            1, 244, 48, 231, 70,
            139, 235, 73, 103, 108,
            113
        })]
        public INAQvNodeType(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject infoObject) : base(infoObject.getQueryView(), infoObject.getName())
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            presentations = null;
            this.capabilities = new java.util.ArrayList();
            RESULTSET_ACCESS_MODES_NOT_SUPPORTED = "ResultSetAccessModes not supported for NodeTypes";
            this.hierarchy = hierarchy;
            {
                etl = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic)(object)infoObject;
            }
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING);
        }

        public virtual bool isTechnicalNodeType()
        {
            return false;
        }

        // Returns the same value as getName in this class. The text node subtype does not override
        // it, so there it still returns the wrapped characteristic's name while getName returns a
        // fixed string.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(69)]
        public override string getBaseInfoObjectName()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)self.infoObject).getName();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(84)]
        public override bool hasAlternativeName()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)self.infoObject).hasAlternativeName();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(89)]
        public override string getAlternativeName()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)self.infoObject).getAlternativeName();
        }

        // Text, alternative name and the alternative-name flag are all delegated; the text node
        // subtype replaces all three with constants.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(94)]
        public override string getText()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)self.infoObject).getText();
        }

        // The name-list, unrestricted and count-limited member queries throw
        // UnsupportedOperationException. Callers must use getMember or the component-based
        // overloads instead.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(138)]
        public override java.util.List getMembers(java.util.List names)
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(143)]
        public override java.util.List getMembers()
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(148)]
        public override java.util.List getMembers(int maxMembers)
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException());
        }

        // Same as the two-argument overload with maxMembers 0, which that overload ignores.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(153)]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection)
        {
            return getMembers(selection, 0);
        }

        // Searches restricted to a selection space are not supported, with or without a limit.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(172)]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection)
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(177)]
        public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers)
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException());
        }

        // Membership test on the capabilities list. It is true only for member-access sorting,
        // unless the list returned by getSupportedCapabilities has been changed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(216)]
        public override bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
        {
            return this.capabilities.contains(capability);
        }

        // Returns the field itself rather than a copy. A caller that adds to it changes what
        // supports reports, and also the results of equals and hashCode.
        public override java.util.List getSupportedCapabilities()
        {
            return this.capabilities;
        }

        // Not answerable for node types; it always throws.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(226)]
        public override bool isStructure()
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(231)]
        public override string getTextAttribute()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return self.infoObject.getTextAttribute();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(236)]
        public override string getKeyAttribute()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            return self.infoObject.getKeyAttribute();
        }

        // Reported as false. Each of the four access-mode methods below throws
        // UnsupportedOperationException with a fixed message.
        public override bool supportsResultSetAccessModes()
        {
            return false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvResultSetAccess" + "Mode;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(260)]
        public override java.util.List getResultSetAccessModes()
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for NodeTypes"));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(265)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getDefaultResultSetAccessMode()
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for NodeTypes"));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(270)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getResultSetAccessMode()
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for NodeTypes"));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(275)]
        public override void setResultSetAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode mode)
        {
            throw java.lang.Throwable.@__unmap(new java.lang.UnsupportedOperationException("ResultSetAccessModes not supported for NodeTypes"));
        }

        // Combines capabilities, hierarchy, info object and presentations with the multiply-by-31
        // scheme, and a null field counts as 0. Example, with capability hash c, hierarchy hash h,
        // info hash i and presentations not yet built: start at 1, then 31+c, then 31(31+c)+h,
        // then 31 times that plus i, and finally 31 times that plus 0. After the first
        // getResultSetPresentations call, the last term is the list's hash, so the same instance
        // hashes differently before and after that call.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 167, 98, 113, 127,
            3, 127, 3, 127, 3
        })]
        public override int hashCode()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            int result = 1;
            result = 31 * result + ((java.lang.Object)this.capabilities).GetHashCode();
            result = 31 * result + ((this.hierarchy == null) ? 0 : this.hierarchy.GetHashCode());
            result = 31 * result + ((self.infoObject == null) ? 0 : self.infoObject.GetHashCode());
            result = 31 * result + ((presentations != null) ? presentations.GetHashCode() : 0);
            return result;
        }

        // Compares the same four fields as hashCode. Capabilities match when the sizes are equal
        // and one list contains all of the other, so order does not matter. Hierarchy, info object
        // and presentations use Equals, and null matches only null. Names are not compared, so a
        // text node type and a plain node type with equal fields are equal. An instance that has
        // built its presentations is not equal to one that has not.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 177, 103, 130, 102,
            130, 107, 130, 103, 123,
            98, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130
        })]
        public override bool equals(object obj)
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType self = this;
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (!(obj is dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType))
            {
                return false;
            }
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType other = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType)obj;
            if (this.capabilities.size() != other.capabilities.size())
            {
                return false;
            }
            if (!this.capabilities.containsAll(other.capabilities))
            {
                return false;
            }
            if (this.hierarchy == null)
            {
                if (other.hierarchy != null)
                {
                    return false;
                }
            }
            else
            {
                if (!this.hierarchy.Equals(other.hierarchy))
                {
                    return false;
                }
            }
            if (self.infoObject == null)
            {
                if (other.infoObject != null)
                {
                    return false;
                }
            }
            else
            {
                if (!self.infoObject.Equals(other.infoObject))
                {
                    return false;
                }
            }
            if (presentations == null)
            {
                if (other.presentations != null)
                {
                    return false;
                }
            }
            else
            {
                if (!presentations.Equals(other.presentations))
                {
                    return false;
                }
            }
            return true;
        }

        // Bridge for the list-typed signature. It routes to the typed getter, so every entry point
        // gets the same lazily built list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.NameSigAttribute("getResultSetPresentations", "()Ljava.util.List;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        public override java.util.List __nce2bcecfae180c39b663785d()
        {
            return getResultSetPresentations();
        }

        // Bridge for the member-typed signature. It returns the same lazily resolved empty member
        // as getEmptyMember.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.NameSigAttribute("getEmptyMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember" + ";")]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n4ea42f658bb8558701993f92()
        {
            return getEmptyMember();
        }

        // Bridge for the member-typed signature. It returns the same cached null member as
        // getNullMember.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.NameSigAttribute("getNullMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemb" + "er;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __ne67d20c0ad4e2a0b8d61a64d()
        {
            return getNullMember();
        }

        // Bridge for the broader hierarchy type. It returns the same hierarchy object that
        // getHierarchy returns.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::IKVM.Attributes.NameSigAttribute("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IPro" + "viderHierarchy;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy __ne23368ef237622a8f58a7d22()
        {
            return getHierarchy();
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static INAQvNodeType()
        {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic.uf();
        }

        // These explicit interface methods forward through the virtual bridge methods. An override
        // of getHierarchy or getResultSetPresentations therefore also applies to calls made
        // through these interfaces.
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy()
        {
            return __ne23368ef237622a8f58a7d22();
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        java.util.List dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport.getResultSetPresentations()
        {
            return __nce2bcecfae180c39b663785d();
        }
    }
}
