/*
 * Base class for one selection component of an info object: it answers whether a member is
 * selected, turns input strings into a selection-option line, finds hierarchy nodes for input
 * values, and saves and restores its state as XML. Subclasses supply the component type, the
 * current input line, equality and the actual selection logic through the abstract methods. The
 * shared public methods route through these. For example, setInputString parses a string into one
 * line and hands it to setInput, and containsMember either checks the single member or falls back
 * to a cached list of resolved members. setupComponent must run before most methods, because
 * almost all of them read the info object it stores. The cached member list is cleared whenever
 * this component raises an event or the selector's selection state sends one, so membership checks
 * never use a list from before a change.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.bics.exceptions;
using Level = dramevel.ip.bi.@base.application.message.Level;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
    /// <summary>
    /// The base component of a selection. It holds the info object, the provider component, a
    /// lazily filled member cache and a lazily created state serializer, and it leaves
    /// type-specific selection behaviour to subclasses.
    /// </summary>
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentBase",
        "dramevel.ip.bi.base.event.IEventListener",
        "dramevel.ip.bi.base.service.xml.IStateDomWriter",
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentStateDomReader",
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess",
        "dramevel.ip.bi.base.service.session.ISessionBoundObject"
    })]
    public abstract class Component : EventSource, IComponentBase, IComponent, ISelectionComponent, IInputEnabled, IStateSerializer, IStateDomReader, IStateDomWriter, IEventSourceBase, IEventSource, IEventListener, IComponentStateDomReader, IObjectProviderAccess, ISessionBoundObject
    {
        // Flag that is only stored and returned here; it is false until setShouldIgnoreComponent
        // changes it.
        private bool shouldIgnoreComponent;
        // Component type, used to reject copyContent between different types, to decide which side
        // runs equality in equals, and written as the "type" attribute of the state DOM.
        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getSingleMember();

        [HideFromReflection]
        public abstract string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType p, bool p1);

        // The component's current input line, or null when there is none; hasInputString and
        // getInputString depend on this null check.
        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine getInputSelOptLine();

        // Applies one parsed input line; setInputString returns its result after parsing and any
        // operator rewrite.
        [HideFromReflection]
        public abstract bool setInput(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine p);

        // Checks one parsed input line without applying it; validateInputString returns its
        // result.
        [HideFromReflection]
        public abstract bool validateInput(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine p);

        // The parameterless isSingleMemberSelection passes false here, and containsMember uses the
        // answer to pick its single-member fast path.
        [HideFromReflection]
        public abstract bool isSingleMemberSelection(bool p);

        // Type-specific equality, reached from equals(object) only after the two components are
        // known to share the same info object instance.
        protected internal abstract bool equals(IComponent p);

        [HideFromReflection]
        public abstract bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader p, bool p1);

        [HideFromReflection]
        public abstract bool isOnlySingleMembersSelection(bool p);

        [HideFromReflection]
        public abstract List getSingleMembers();

        [HideFromReflection]
        public abstract int getMinimumLevel();

        [HideFromReflection]
        public abstract bool validate(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities p, bool p1, bool p2);

        [HideFromReflection]
        public abstract void prepareSetInput(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine p, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList p1);

        [HideFromReflection]
        public abstract bool isRangeSelection();

        [HideFromReflection]
        public abstract bool isNodeSelection();

        [HideFromReflection]
        public abstract bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader p, bool p1, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList p2);

        [HideFromReflection]
        public abstract bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader p, bool p1, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList p2, bool p3);

        [HideFromReflection]
        public abstract bool resolveLiterals(List p);

        // Set by setupComponent and read by nearly every method, so the component cannot resolve
        // members, reach the session or raise messages before that call.
        protected internal IInfoObjectBase infoObject;

        // True when the info object's provider object can resolve special key members; it controls
        // hash escaping in getInputString and whether SK input is kept or turned into EQ.
        private bool isSpecialKeyAware;

        // Lazily filled list of members the info object resolves for this component; null means it
        // must be fetched again, and raiseEvent and onEvent reset it to null.
        private List resolvedMembers;

        protected internal IProviderComponent providerComponent;

        // Created on the first state read or write and then shared by every serializer method, so
        // all of them use one helper bound to this component.
        private StateSerializerHelper serializerHelper;

        // In this base class nothing is copied: a type mismatch is a programming error and is
        // thrown, otherwise the result only reports whether the two info objects are compatible.
        // The allowNotExistingValues flag is not read here.
        public virtual bool copyContent(IComponent component, bool allowNotExistingValues)
        {
            if (getType() != component.getType())
            {
                BicsProgrammErrorException.fly();
                throw new BicsProgrammErrorException();
            }
            return getInfoObject().isCompatible(component.getInfoObject());
        }

        public virtual IInfoObject getInfoObject()
        {
            return infoObject;
        }

        public virtual bool containsMember(IInfoObjectMember member, bool resolveNodes)
        {
            return containsMember(member, resolveNodes, null);
        }

        // When both the tested member and this component are single-member, the single selected
        // member is compared at descendant level 0 with the given path. Every other case goes to
        // the type-specific check, which in this base class ignores resolveNodes and the path.
        public virtual bool containsMember(IInfoObjectMember member, bool resolveNodes, string memberPath)
        {
            if (member.getType().isSingleMember() && isSingleMemberSelection())
            {
                return memberContainsMember(getSingleMember(), member, resolveNodes, 0, memberPath);
            }
            return containsMemberComponentTypeSpecific(member, resolveNodes, memberPath);
        }

        public virtual bool isSingleMemberSelection()
        {
            return isSingleMemberSelection(false);
        }

        // Returns true when member equals or, as a hierarchy node, contains containedMember.
        // descendantsLevel is the minimum number of levels containedMember must lie below member,
        // so 0 also accepts identity. containedMemberPath is used only for hierarchies with
        // non-unique leaves.
        protected internal virtual bool memberContainsMember(IInfoObjectMember member, IInfoObjectMember containedMember, bool resolveNodes, int descendantsLevel, string containedMemberPath)
        {
            if (member == null || containedMember == null)
            {
                return false;
            }
            // Identity counts only at level 0 or for non-node members; an identical node with a
            // positive level falls through to the hierarchy walk below.
            if (member == containedMember || member.Equals(containedMember))
            {
                if (descendantsLevel == 0 || !member.getType().isNode())
                {
                    return true;
                }
            }
            // A real member and a literal match by comparing their values in the literal's
            // presentation. That comparison decides the result outright, true or false, and it is
            // only skipped when the literal has no presentation or no value in it.
            if ((member.getType() == MemberType.MEMBER || member.getType() == MemberType.SERVER_BASED_FORMULA) && containedMember.getType() == MemberType.LITERAL_MEMBER)
            {
                ILiteralMember containedLiteralMember = (ILiteralMember)containedMember;
                dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = containedLiteralMember.getPresentation();
                if (presentation != null && ((IInfoObjectMember)containedLiteralMember).getValue(presentation) != null)
                {
                    return ((IInfoObjectMember)containedLiteralMember).getValue(presentation).Equals(member.getValue(presentation));
                }
            }
            // The same value comparison with the roles swapped, when the selected member is the
            // literal and the tested one is a real member.
            if ((containedMember.getType() == MemberType.MEMBER || containedMember.getType() == MemberType.SERVER_BASED_FORMULA) && member.getType() == MemberType.LITERAL_MEMBER)
            {
                ILiteralMember literalMember = (ILiteralMember)member;
                dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = literalMember.getPresentation();
                if (presentation != null && ((IInfoObjectMember)literalMember).getValue(presentation) != null)
                {
                    return ((IInfoObjectMember)literalMember).getValue(presentation).Equals(containedMember.getValue(presentation));
                }
            }
            // Artificial members are never contained unless one of the identity or literal checks
            // above already matched.
            if (containedMember.getType().isArtificial() || member.getType().isArtificial())
            {
                return false;
            }
            // Only nodes can contain other members, and only when node resolution is requested;
            // for example, a plain member tested against a different plain member ends at the
            // final false.
            if (member.getType().isNode() && resolveNodes)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode hierarchyNodeMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)member;
                // Ancestor path nodes of the contained member, fetched up front because the
                // non-unique-leaf path check below builds its path from them.
                IUnmodifiableList containedParentHierarchy = hierarchyNodeMember.getHierarchy().getAncestorsPathNodes((dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)containedMember);
                if (containedMember.getType().isNode())
                {
                    int containedMemberLevel = 0;
                    // Walks upward from the contained node, counting steps, and requires member to
                    // appear at a count of at least descendantsLevel. Example: with
                    // descendantsLevel 1, a direct child is at count 0 and member at count 1, so
                    // the result is true, while the node itself only matches at count 0 and so
                    // fails. A contained node returns here and never reaches the non-unique-leaf
                    // search.
                    for (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode parent = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)containedMember; parent != null; parent = parent.getParent())
                    {
                        if (parent == member && containedMemberLevel >= descendantsLevel)
                        {
                            return true;
                        }
                        containedMemberLevel++;
                    }
                    return false;
                }
                else if (containedMember is dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)
                {
                    // A non-node characteristic member is placed in the hierarchy through its
                    // parent node, and counting starts at 0 on that parent. So a leaf directly
                    // under member matches only when descendantsLevel is 0.
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode parent = hierarchyNodeMember.getHierarchy().getParent((dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)containedMember);
                    if (parent != null)
                    {
                        int containedMemberLevel = 0;
                        for (; parent != null; parent = parent.getParent())
                        {
                            if (parent == hierarchyNodeMember && containedMemberLevel >= descendantsLevel)
                            {
                                return true;
                            }
                            containedMemberLevel++;
                        }
                    }
                }
                // Hierarchies with non-unique leaves can hold the same leaf under several parents,
                // so the parent chain alone is not enough and the children are searched
                // recursively.
                if (hierarchyNodeMember.getHierarchy().supportsNoneUniqueLeaves() && resolveNodes)
                {
                    // When a path is given, each ancestor name, in iteration order, is put in
                    // front of the member name with two backslashes as separators. If the result
                    // equals the given path, ignoring case, the member is reported as not
                    // contained here.
                    if (containedMemberPath != null && !containedMemberPath.Equals(""))
                    {
                        string containedMemberPathParentPath = containedMember.getName();
                        if (containedParentHierarchy != null)
                        {
                            Iterator iterator = containedParentHierarchy.iterator();
                            while (iterator.hasNext())
                            {
                                dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode parentNode = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)iterator.next();
                                containedMemberPathParentPath = parentNode.getNodeName() + "\\\\" + containedMemberPathParentPath;
                            }
                        }
                        if (containedMemberPath.Equals(containedMemberPathParentPath, StringComparison.OrdinalIgnoreCase))
                        {
                            return false;
                        }
                    }
                    IUnmodifiableList children = hierarchyNodeMember.getChildren();
                    bool contained = false;
                    int i = 0;
                    // Checks children in order and stops at the first child that contains the
                    // member. Each level down lowers the required depth by one, but never below 0,
                    // and the path is not passed on to the recursion.
                    for (int j = children.size(); i < j && !contained; i++)
                    {
                        IInfoObjectMember child = (IInfoObjectMember)children.get(i);
                        contained = memberContainsMember(child, containedMember, resolveNodes, descendantsLevel <= 0 ? 0 : descendantsLevel - 1);
                    }
                    return contained;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        // Base behaviour: compare against the members the info object resolves for this component.
        // The list is fetched once and reused until an event clears it.
        protected internal virtual bool containsMemberComponentTypeSpecific(IInfoObjectMember member, bool resolveNodes, string memberPath)
        {
            if (resolvedMembers == null)
            {
                resolvedMembers = ((IInfoObjectMemberAccessor)infoObject).getMembers(this);
            }
            return resolvedMembers.contains(member);
        }

        public virtual bool hasInputString()
        {
            if (getInputSelOptLine() != null)
            {
                return true;
            }
            return false;
        }

        // Sealed so every component reports the session of its info object; it therefore needs
        // setupComponent to have run.
        public sealed override ISessionAnchor getSessionAnchor()
        {
            ISessionAnchor anchor = infoObject.getSessionAnchor();
            return anchor;
        }

        // Throws when there is no input line. Otherwise it sets the line's hash-escaping flag from
        // isSpecialKeyAware, which changes the stored line itself, wraps the line in a one-line
        // table created for this session, and lets the table render the string.
        public virtual string getInputString()
        {
            if (!hasInputString())
            {
                throw new UnsupportedOperationException();
            }
            ISelOptLine selOptLine = getInputSelOptLine();
            selOptLine.setIgnoreHashWhenEscaping(!isSpecialKeyAware);
            ISelOptTable selOptTable = (ISelOptTable)ISelOptTable.FACTORY.instantiateObject(getSessionAnchor());
            selOptTable.add(selOptLine);
            return selOptTable.getInputString();
        }

        // Overload without a member path, used for the recursive child search, so only the
        // top-level call can apply the path check.
        protected internal virtual bool memberContainsMember(IInfoObjectMember member, IInfoObjectMember containedMember, bool resolveNodes, int descendantsLevel)
        {
            return memberContainsMember(member, containedMember, resolveNodes, descendantsLevel, null);
        }

        public virtual bool copyContent(IComponent component)
        {
            return copyContent(component, false);
        }

        // Finds the member or node that the input line's values name. It returns null when the
        // info object is not a characteristic or when nothing matches.
        public virtual IInfoObjectMember getHierarchyNodeForInput(ISelOptLine selOptLine)
        {
            IInfoObjectMember hierarchyNode = null;
            if (infoObject is ICharacteristic)
            {
                ICharacteristic characteristic = (ICharacteristic)infoObject;
                // With no hierarchy assigned, each metadata hierarchy is set in turn and the
                // method calls itself, which now takes the assigned branch. The first hierarchy
                // that yields a node stays assigned; if none does, the hierarchy is reset to null.
                // If there are no metadata hierarchies, nothing is changed.
                if (!characteristic.isHierarchyAssigned())
                {
                    IUnmodifiableList dimHierarchies = characteristic.getMdHierarchies();
                    if (dimHierarchies.size() > 0)
                    {
                        Iterator iterator = dimHierarchies.unmodifiableIterator();
                        while (iterator.hasNext())
                        {
                            characteristic.setHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)iterator.next());
                            hierarchyNode = getHierarchyNodeForInput(selOptLine);
                            if (hierarchyNode != null)
                            {
                                break;
                            }
                        }
                        if (hierarchyNode == null)
                        {
                            characteristic.setHierarchy(null);
                        }
                    }
                }
                else
                {
                    // ND and SN lines carry the node type name in their high value and the node
                    // key in their low value. If that node type is not found, the result stays
                    // null.
                    if (selOptLine.getOperator() == SelOptOperator.ND || selOptLine.getOperator() == SelOptOperator.SN)
                    {
                        NodeType nodeTypeMember = (NodeType)(characteristic.getHierarchy().getNodeType(selOptLine.getHigh()));
                        if (nodeTypeMember != null)
                        {
                            if (selOptLine.getOperator() == SelOptOperator.ND)
                            {
                                // ND looks the low value up as a display key in that node type.
                                hierarchyNode = ((InfoObject)nodeTypeMember).getMember(selOptLine.getLow(), dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                            }
                            else
                            {
                                // SN looks the low value up as a special key member through the
                                // node type's provider object. It returns directly, and it falls
                                // through to null when the provider cannot resolve special keys.
                                IProviderInfoObject providerObject = (IProviderInfoObject)((IObjectProviderAccess)nodeTypeMember).getProviderObject();
                                if (providerObject is IProviderSpecialKeyMembersAccessor)
                                {
                                    dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember specialKeyMember = ((IProviderSpecialKeyMembersAccessor)providerObject).getSpecialKeyMember(selOptLine.getLow());
                                    return nodeTypeMember.getMember(specialKeyMember);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other operators try the element kinds in the priority order of the
                        // selector when it defines one, otherwise in the standard order, and stop
                        // at the first kind that finds a member.
                        HierarchyLiteralPriorities.LiteralElementType[] elements;
                        if (characteristic.getSelector() is IHierarchyLiteralPriorities)
                        {
                            elements = ((IHierarchyLiteralPriorities)characteristic.getSelector()).getElements();
                        }
                        else
                        {
                            elements = HierarchyLiteralPriorities.getStandardElements();
                        }
                        dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType baseNodeType = characteristic.getHierarchy().getNodeType(infoObject.getBaseInfoObjectName());
                        bool searchAsTextNode = false;
                        foreach (HierarchyLiteralPriorities.LiteralElementType element in elements)
                        {
                            if (element == HierarchyLiteralPriorities.LiteralElementType.NODE)
                            {
                                if (baseNodeType != null)
                                {
                                    // NODE looks the low value up in the node type named after the
                                    // base info object, and only when the hierarchy has such a
                                    // node type.
                                    hierarchyNode = ((IInfoObjectMemberAccessor)baseNodeType).getMember(selOptLine.getLow(), dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                                }
                            }
                            else if (element == HierarchyLiteralPriorities.LiteralElementType.MEMBER)
                            {
                                hierarchyNode = ((IInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                                // MEMBER first tries the display key. For compound info objects it
                                // then retries with the non-compound display key, so a key without
                                // its compounding parts can still match.
                                if (hierarchyNode == null && infoObject.isCompound())
                                {
                                    hierarchyNode = ((IInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
                                }
                            }
                            else if (element == HierarchyLiteralPriorities.LiteralElementType.TEXTNODE && searchAsTextNode == false)
                            {
                                // TEXTNODE, while the general search below has not run yet, only
                                // considers node types named 0HIER_NODE and discards a hit that
                                // the node type reports as not exact.
                                IUnmodifiableList nodeTypes = characteristic.getHierarchy().getNodeTypesExt();
                                for (int nodeTypeIndex = 0, numNodeTypes = nodeTypes.size(); nodeTypeIndex < numNodeTypes && hierarchyNode == null; nodeTypeIndex++)
                                {
                                    dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType currentNodeTypeMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType)nodeTypes.get(nodeTypeIndex);
                                    if (currentNodeTypeMember != null && "0HIER_NODE".Equals(currentNodeTypeMember.getName()))
                                    {
                                        hierarchyNode = ((IInfoObjectMemberAccessor)currentNodeTypeMember).getMember(selOptLine.getLow(), dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                                        if (hierarchyNode != null && !currentNodeTypeMember.isLastGetMemberAccessExact())
                                        {
                                            hierarchyNode = null;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Every other element kind, and TEXTNODE once this branch has run,
                                // searches all node types except the base one. An exact hit ends
                                // the loop. Without one, the last inexact hit is used, because
                                // each later inexact hit overwrites the earlier one.
                                searchAsTextNode = true;
                                IUnmodifiableList nodeTypes = characteristic.getHierarchy().getNodeTypesExt();
                                IInfoObjectMember inexactNode = null;
                                for (int nodeTypeIndex = 0, numNodeTypes = nodeTypes.size(); nodeTypeIndex < numNodeTypes && hierarchyNode == null; nodeTypeIndex++)
                                {
                                    dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType currentNodeTypeMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType)nodeTypes.get(nodeTypeIndex);
                                    if (currentNodeTypeMember != baseNodeType)
                                    {
                                        IInfoObjectMember currentNodeMember = ((IInfoObjectMemberAccessor)currentNodeTypeMember).getMember(selOptLine.getLow(), dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                                        if (currentNodeMember != null)
                                        {
                                            if (currentNodeTypeMember.isLastGetMemberAccessExact())
                                            {
                                                hierarchyNode = currentNodeMember;
                                            }
                                            else
                                            {
                                                inexactNode = currentNodeMember;
                                            }
                                        }
                                    }
                                }
                                if (hierarchyNode == null)
                                {
                                    hierarchyNode = inexactNode;
                                }
                            }
                            if (hierarchyNode != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return hierarchyNode;
        }

        public virtual IProviderComponent getProviderComponent()
        {
            return providerComponent;
        }

        public Component()
        {
            shouldIgnoreComponent = false;
        }

        // Must run before the component is used. It stores the info object and decides once, from
        // the provider object's type, whether special key input is supported.
        public virtual void setupComponent(IInfoObjectBase infoObject)
        {
            this.infoObject = infoObject;
            isSpecialKeyAware = infoObject.getProviderObject() is IProviderSpecialKeyMembersAccessor;
        }

        // A change of the selector's selection state can change which members this component
        // resolves to, so the cached list is dropped; events from other sources leave it in place.
        public virtual void onEvent(IEvent @event)
        {
            if (@event.getSourceObject() == infoObject.getSelector().getSelectionState())
            {
                resolvedMembers = null;
            }
        }

        // Convenience overload that resolves hierarchy nodes by default.
        public bool containsMember(IInfoObjectMember member)
        {
            return containsMember(member, true);
        }

        // The cache is cleared before dispatch so listeners that react to this event and query
        // membership see fresh results; the overload with data below does the same.
        public override void raiseEvent(EventType eventType)
        {
            resolvedMembers = null;
            base.raiseEvent(eventType);
        }

        public override void raiseEvent(EventType eventType, object data)
        {
            resolvedMembers = null;
            base.raiseEvent(eventType, data);
        }

        public virtual object getProviderObject()
        {
            return providerComponent;
        }

        // Renders the component's state DOM through the shared converter with a fixed mode value.
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices.getString((IStateDomWriter)this, 5L);
        }

        // Equal only to a component over the same info object instance. When the other side is a
        // characteristic selection and this one is not, the other side's equals runs instead, so
        // mixed pairs are always compared by the characteristic selection's logic whatever the
        // call order.
        public override bool equals(object paramObject)
        {
            if (paramObject == this)
            {
                return true;
            }
            else if (paramObject != null && paramObject is IComponent)
            {
                IComponent component = (IComponent)paramObject;
                if (component.getInfoObject() != getInfoObject())
                {
                    return false;
                }
                else if (getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION && component.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
                {
                    return component.equals(this);
                }
                else
                {
                    return equals(component);
                }
            }
            return false;
        }

        // A constant hash keeps the equals and hashCode contract true for any subclass equality,
        // because components that are equal always hash alike.
        public override int hashCode()
        {
            return 1;
        }

        // Maps a literal to the first real, formula or restriction member in the list that it
        // names. Matches are tried in this order: the literal's value against the member name,
        // then against the member's value in the literal's presentation, then the literal's text
        // in the same two ways, then a zero-length text in KEY presentation against a member with
        // EMPTY_KEY. If nothing matches, the literal itself is returned.
        protected internal virtual IInfoObjectMember getMemberFromLiteral(ILiteralMember literalMember, List members)
        {
            for (int i = 0, j = members.size(); i < j; i++)
            {
                IInfoObjectMember member = (IInfoObjectMember)members.get(i);
                MemberType memberType = member.getType();
                if (memberType == MemberType.MEMBER || memberType == MemberType.SERVER_BASED_FORMULA || memberType == MemberType.FORMULA || memberType == MemberType.RESTRICTION)
                {
                    string literalText = literalMember.getText();
                    string value = ((IInfoObjectMember)literalMember).getValue(literalMember.getPresentation());
                    if (value != null)
                    {
                        if (value.Equals(member.getName()))
                        {
                            return member;
                        }
                        if (value.Equals(member.getValue(literalMember.getPresentation())))
                        {
                            return member;
                        }
                    }
                    if (literalText != null)
                    {
                        if (literalText.Equals(member.getName()))
                        {
                            return member;
                        }
                        if (literalText.Equals(member.getValue(literalMember.getPresentation())))
                        {
                            return member;
                        }
                        if ((literalText.Length == 0 && literalMember.getPresentation() == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY) && member.getKeyType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY)
                        {
                            return member;
                        }
                    }
                }
            }
            return literalMember;
        }

        // Only IComponent instances can be copied; any other selection component gives false
        // without a call.
        public virtual bool copyContent(ISelectionComponent component)
        {
            return component is IComponent && copyContent((IComponent)component);
        }

        // Resolves the line's low value as a special key through the provider component's info
        // object when that provider supports special keys, otherwise as a plain member name. It
        // needs providerComponent to be set.
        internal virtual IInfoObjectMember getSpecialMemberForInput(ISelOptLine selOptLine)
        {
            string value = selOptLine.getLow();
            IProviderInfoObject providerInfoObject = providerComponent.getInfoObject();
            if (providerInfoObject is IProviderSpecialKeyMembersAccessor)
            {
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember specialKeyMember = ((IProviderSpecialKeyMembersAccessor)providerInfoObject).getSpecialKeyMember(value);
                return infoObject.getMember(specialKeyMember);
            }
            return ((IInfoObjectMemberAccessor)infoObject).getMember(value);
        }

        // All serializer entry points create the helper on first use with the same arguments, so
        // whichever is called first, later calls share it.
        public virtual string getStateXml(long mode)
        {
            if (serializerHelper == null)
            {
                serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
            }
            return serializerHelper.getStateXml(mode);
        }

        public virtual void getStateXml(OutputStream outputStream, long mode)
        {
            if (serializerHelper == null)
            {
                serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
            }
            serializerHelper.getStateXml(outputStream, mode);
        }

        public virtual void setStateByXml(InputStream inputStream)
        {
            if (serializerHelper == null)
            {
                serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
            }
            serializerHelper.setStateByXml(inputStream);
        }

        public virtual dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
        {
            if (serializerHelper == null)
            {
                serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
            }
            return serializerHelper.getStateDomReader(mode);
        }

        public virtual bool supportsSetState()
        {
            return true;
        }

        public virtual void setStateByXml(string xml)
        {
            if (serializerHelper == null)
            {
                serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
            }
            serializerHelper.setStateByXml(xml);
        }

        public virtual void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader)
        {
            if (serializerHelper == null)
            {
                serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
            }
            serializerHelper.setStateByXml(reader);
        }

        public virtual bool isShouldIgnoreComponent()
        {
            return shouldIgnoreComponent;
        }

        public virtual void setShouldIgnoreComponent(bool shouldIgnoreComponent)
        {
            this.shouldIgnoreComponent = shouldIgnoreComponent;
        }

        // Components whose provider does not offer validation are always treated as valid.
        public virtual bool providerValidate(bool raiseMessage)
        {
            if (getProviderComponent() is IProviderComponentValidation)
            {
                IProviderComponentValidation validation = (IProviderComponentValidation)getProviderComponent();
                return validation.validate(raiseMessage);
            }
            return true;
        }

        // Returns the provider-side object behind a member. It gives null for a null member or one
        // without provider access, and it throws when the member comes from a different selector
        // instance, because provider objects of different selectors cannot be mixed.
        protected internal virtual IProviderInfoObjectMember getProviderMember(IInfoObjectMember member)
        {
            IProviderInfoObjectMember providerMember = null;
            if (member != null)
            {
                if (member.getInfoObject().getSelector() != getInfoObject().getSelector())
                {
                    throw new UnsupportedOperationException("Member needs to be of the same selector instance!");
                }
                if (member is IObjectProviderAccess)
                {
                    providerMember = (IProviderInfoObjectMember)((IObjectProviderAccess)member).getProviderObject();
                }
            }
            return providerMember;
        }

        // Base state only records the component type as the "type" attribute of the current DOM
        // node.
        public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            domWriter.addNodeAttribute("type", getType().ToString());
        }

        // Display string in SELECTION presentation with attributes included; the next two
        // overloads fix one of these two defaults each.
        public string getDisplayString()
        {
            return getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION, false);
        }

        public string getDisplayString(bool omitAttributes)
        {
            return getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION, omitAttributes);
        }

        public string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
        {
            return getDisplayString(presentationType, false);
        }

        public virtual bool supportsStringInput()
        {
            return false;
        }

        // Input with autocorrection is not supported in this base class and always throws.
        public virtual bool setInputString(string @string, bool autoCorrect)
        {
            throw new UnsupportedOperationException();
        }

        // Returns true only when a new single-line input is parsed and accepted. Null input and
        // input equal to the current input string return false without parsing or messages.
        public virtual bool setInputString(string @string)
        {
            if (@string == null)
            {
                return false;
            }
            if (hasInputString() && @string.Equals(getInputString()))
            {
                return false;
            }
            try
            {
                ISelOptParser selOptParser = (ISelOptParser)ISelOptParser.FACTORY.instantiateObject(getSessionAnchor());
                selOptParser.setup(getSessionAnchor(), @string);
                ISelOptTable selOptTable = selOptParser.getInput();
                ISelOptLine selOptLine = null;
                // Accepts exactly one line: the second time through the loop a line is already
                // held and the method returns false, and an empty table leaves the line null and
                // also returns false.
                Iterator iterator = selOptTable.iterator();
                while (iterator.hasNext())
                {
                    if (selOptLine != null)
                    {
                        return false;
                    }
                    selOptLine = (ISelOptLine)iterator.next();
                }

                if (selOptLine != null)
                {
                    // Without special key support an SK line is turned into EQ, so the same value
                    // is then handled as a plain key by setInput.
                    if (selOptLine.getOperator() == SelOptOperator.SK && !isSpecialKeyAware)
                    {
                        selOptLine.setOperator(SelOptOperator.EQ);
                    }
                    return setInput(selOptLine);
                }
                return false;
            }
            catch (dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException)
            {
            }
            ((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects).TypeHandle), "InvalidFormat", new object[]
            {
                getInfoObject().getText(),
                @string
            });
            return false;
        }

        // Same parse and one-line rule as setInputString, but it only validates. It does not skip
        // unchanged input, rewrite SK lines or report parse errors.
        public virtual bool validateInputString(string @string)
        {
            if (@string == null)
            {
                return false;
            }
            try
            {
                ISelOptParser selOptParser = (ISelOptParser)ISelOptParser.FACTORY.instantiateObject(getSessionAnchor());
                selOptParser.setup(getSessionAnchor(), @string);
                ISelOptTable selOptTable = selOptParser.getInput();
                ISelOptLine selOptLine = null;
                Iterator iterator = selOptTable.iterator();
                while (iterator.hasNext())
                {
                    if (selOptLine != null)
                    {
                        return false;
                    }
                    selOptLine = (ISelOptLine)iterator.next();
                }

                if (selOptLine != null)
                {
                    return validateInput(selOptLine);
                }
                return false;
            }
            catch (dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException)
            {
            }
            return false;
        }

        protected internal virtual IMessageManagerBase getMessageManagerBase()
        {
            return (IMessageManagerBase)infoObject.getSelector().getMessageManager();
        }

        // A member counts as single only when it belongs to this component's info object instance.
        // Single-member types always count, nodes only when allowNode is set, and literals only
        // with a key presentation that is not for compounding alone.
        protected internal virtual bool isSingleMember(IInfoObjectMember member, bool allowNode)
        {
            if (member != null && member.getInfoObject() == getInfoObject())
            {
                if (member.getType().isSingleMember())
                {
                    return true;
                }
                if (allowNode && member.getType().isNode())
                {
                    return true;
                }
                if (member.getType() == MemberType.LITERAL_MEMBER)
                {
                    ILiteralMember literalMember = (ILiteralMember)member;
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p = literalMember.getPresentation();
                    if (p != null && p.isKeyPresentation() && !p.forCompoundmentOnly())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Only for members with a NULL_KEY or EMPTY_KEY key type: a null or zero-length display
        // string is replaced by that key type's filter text. Every other string is returned
        // unchanged.
        protected internal virtual string adjustDisplayString(string displayString, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member)
        {
            if (member.getKeyType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY || member.getKeyType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY)
            {
                if (displayString == null || displayString.Length == 0)
                {
                    displayString = member.getKeyType().getFilterText();
                }
            }
            return displayString;
        }
    }
}
