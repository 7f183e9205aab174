/*
 * Manages a selection component that holds exactly one info-object member. The member, its shift
 * and its descendants level are stored in a provider single member; this class maps between
 * consumer members and that provider form. createSingleMember builds an instance through the
 * session's object factory and then calls setupSingleMember, and that order matters because every
 * getter casts providerComponent without a check. String input takes one of two paths.
 * getInputSelOptLine turns the current member into a sel-opt line, while prepareSetInput,
 * validateInput and setInput read such a line back as a node, special member, existing member or
 * literal. Copying, validation, equality and DOM state reading and writing build on get and set,
 * and each effective change raises STATE_CHANGED.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using Date = java.util.Date;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
    using Level = dramevel.ip.bi.@base.application.message.Level;
    using IMessageProducer = dramevel.ip.bi.@base.application.message.IMessageProducer;
    using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
    using ApplicationProperties = dramevel.ip.bi.@base.application.ApplicationProperties;
    using IStateDomParser = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser;
    using IStateDomSerializer = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer;
    using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
    using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;
    using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
    using IInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor;
    using ILiteralMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember;
    using SelOptOperator = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator;
    using SelOptSign = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign;
    using ISelOptLine = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine;
    using ISelOptLineBuilder = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder;
    using IVariableCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IVariableCharacteristic;
    using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
    using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;
    using ISelectionCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities;
    using ITableDesignQvCharacteristicMemberVirtual = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQvCharacteristicMemberVirtual;
    using IHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy;
    using INode = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;
    using INodeType = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType;
    using VariableCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableCharacteristic;
    using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
    using MemberKeyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType;
    using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
    using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
    using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
    using IComponentListBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase;
    using UnsupportedOperationException = java.lang.UnsupportedOperationException;
    using ObjectFactoryService = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService;
    using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
    
    /// <summary>
    /// Selection component for a single member or hierarchy node. It keeps no member field of its
    /// own, so everything reads through the provider component assigned in setupSingleMember.
    /// </summary>
    public class SingleMember : Component, ISingleMemberBase
    {
        /// <summary>
        /// Factory entry point for callers. The object factory creates the instance within the info
        /// object's session anchor, and setupSingleMember then binds the info object and provider
        /// before the component is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public ISingleMemberBase createSingleMember(IInfoObjectBase infoObject, IProviderSingleMember providerComponent)
        {
            ISessionAnchor sessionAnchor = infoObject.getSessionAnchor();
            // The class object for SingleMember is passed so the factory instantiates this type
            // for the given session anchor.
            ISingleMemberBase component = (ISingleMemberBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SingleMember).TypeHandle));
            component.setupSingleMember(infoObject, providerComponent);
            return component;
        }
        
        /// <summary>
        /// Empty constructor used by the object factory. The instance has no info object or
        /// provider until setupSingleMember runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SingleMember()
        {
        }
        
        /// <summary>
        /// Resolves the member stored in the provider into the consumer-side member through the
        /// info object. A null provider member yields null, and most checks below treat that as an
        /// empty selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IInfoObjectMember get()
        {
            IProviderSingleMember proSingleMember = (IProviderSingleMember) providerComponent;
            if (proSingleMember.get() == null)
            {
                return null;
            }
            else
            {
                return infoObject.getMember(proSingleMember.get());
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getDescendantsLevel()
        {
            // Descendants level is kept by the provider and passed through unchanged.
            // containsMemberComponentTypeSpecific uses it when testing coverage of other members.
            IProviderSingleMember proSingleMember = (IProviderSingleMember) providerComponent;
            return proSingleMember.getDescendantsLevel();
        }
        
        /// <summary>
        /// Copies the member of another component into this one. It returns true only when the base
        /// copy succeeds and a member could be resolved or created as a literal. component must be
        /// an ISingleMember, because it is cast without a check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool copyContent(IComponent component, bool allowNotExistingValues)
        {
            int allowNotExistingValues_ = allowNotExistingValues ? 1 : 0;
            // copy name
            if (base.copyContent(component, false))
            {
                IInfoObjectMember member = ((ISingleMember) component).get();
                // for node members, set due date and infoobject (hierarchy) for infoObject ...
                if (member != null && member.getType().isNode())
                {
                    // set due date and infoobject (hierarchy, node compatibility is check by base class) for characteristic
                    if (infoObject is ICharacteristic)
                    {
                        ICharacteristic characteristic = (ICharacteristic) infoObject;
                        // An already assigned hierarchy is left as it is; the comment above places
                        // node compatibility in the base class.
                        if (!characteristic.isHierarchyAssigned())
                        {
                            INode node = (INode) member;
                            // copy due date
                            Date dueDateFrom = node.getCharacteristic().getHierarchyDueDate();
                            // A null due date leaves the target's current due date untouched.
                            if (dueDateFrom != null)
                            {
                                characteristic.setHierarchyDueDate(dueDateFrom);
                            }
                            // get hierarchy
                            IHierarchy hierarchyFrom = node.getHierarchy().getMdHierarchy();
                            // The hierarchy is looked up by name and version. If the target has
                            // none, the method returns false without setting a member, although a
                            // due date may already have been copied.
                            IHierarchy hierarchyTo = characteristic.getMdHierarchy(hierarchyFrom.getHierarchyName(), hierarchyFrom.getVersion());
                            if (hierarchyTo != null)
                            {
                                characteristic.setHierarchy(hierarchyTo);
                            }
                            else
                            {
                                // hierarchy does not exist - stop condition
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // for literals (name copy is upcall to base class) try to resolve them, provide fallback for generic literal
                IInfoObjectMember newMember = ((IInfoObjectMemberAccessor)infoObject).getMember(member);
                if (newMember == null)
                {
                    // fallback: create a literal member for not existing values and for variable characteristics
                    bool isVariableCharacteristic = (infoObject is VariableCharacteristic);
                    // The literal fallback only runs when the caller allows unknown values or the
                    // target is a VariableCharacteristic. Otherwise a failed lookup ends in the
                    // final false.
                    if (allowNotExistingValues_ != 0 || isVariableCharacteristic)
                    {
                        ILiteralMember literalMember = infoObject.createPresentationLiteralMember();
                        // With a null source member the new literal keeps no key value but is
                        // still set.
                        if (member != null)
                        {
                            // For a variable characteristic with a compound source member, the key
                            // without the compound part is preferred. It falls back to the member
                            // name when that key is null or empty.
                            if (isVariableCharacteristic && (member.getInfoObject() != null) && member.getInfoObject().isCompound())
                            {
                                string value = member.getValue(Presentation.KEY_NOT_COMPOUND);
                                if (value != null && !value.Equals(""))
                                {
                                    literalMember.setValue(Presentation.KEY, value);
                                }
                                else
                                {
                                    literalMember.setValue(Presentation.KEY, member.getName());    
                                }
                            }
                            else
                            {
                                literalMember.setValue(Presentation.KEY, member.getName());    
                            }
                        }
                        newMember = literalMember;
                    }
                }
                // set raises STATE_CHANGED for ordinary members, so a successful copy notifies
                // listeners.
                if (newMember != null)
                {
                    this.set(newMember); // Implicit cast
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Stores a member by converting it to its provider counterpart and raising STATE_CHANGED.
        /// A virtual table-design member is not stored: it marks the component to be ignored and
        /// raises no event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void set(IInfoObjectMember member)
        {
            if (member is ITableDesignQvCharacteristicMemberVirtual)
            {
                // virtual members render the component unusable
                setShouldIgnoreComponent(true);
            }
            else
            {
                // set to provider memeber
                ((IProviderSingleMember) providerComponent).set(getProviderMember(member));
                // Raised after the provider holds the new member, so listeners reading get see the
                // new value.
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        /// <summary>
        /// Three-argument form: forwards with allowNotExistingValues set to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool readStateFromDom(IDomReader domReader, bool defaultState, IComponentList readAheadSelection)
        {
            int defaultState_ = defaultState ? 1 : 0;
            return this.readStateFromDom(domReader, defaultState_ != 0, readAheadSelection, false);
        }
        
        /// <summary>
        /// Parsing is done by an IStateDomParser created for this session, which receives this
        /// component and fills it. The result is the parser's success flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool readStateFromDom(IDomReader domReader, bool defaultState, IComponentList readAheadSelection, bool allowNotExistingValues)
        {
            int defaultState_ = defaultState ? 1 : 0;
            int allowNotExistingValues_ = allowNotExistingValues ? 1 : 0;
            // let the DOM reader do the job
            IStateDomParser readerBase = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
            return readerBase.parseSingleMember(this, domReader, defaultState_ != 0, readAheadSelection, allowNotExistingValues_ != 0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getShift()
        {
            // Shift is an integer offset kept by the provider. getDisplayString appends it after
            // the member text, and setShift changes it.
            IProviderSingleMember proSingleMember = (IProviderSingleMember) providerComponent;
            return proSingleMember.getShift();
        }
        
        /**
        * Check selection rules for a single member or a node
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isSingleMemberSelection(bool allowNode)
        {
            // Applies the inherited isSingleMember rule to the current member; allowNode decides
            // whether a hierarchy node also counts.
            int allowNode_ = allowNode ? 1 : 0;
            // is it a single member
            IInfoObjectMember member = this.get();
            return isSingleMember(member, allowNode_ != 0);
        }
        
        /// <summary>
        /// Looks up an existing member by display key from the low value of a sel-opt line. For a
        /// compound info object it retries with a literal holding the not-compound display key and
        /// takes the first member returned for that selection. Message collecting is paused around
        /// the lookups so a miss adds no messages. Returns null when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IInfoObjectMember findMember(ISelOptLine selOptLine)
        {
            ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
            IInfoObjectMember member = ((IInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), Presentation.DISPLAY_KEY);
            if (member == null && infoObject.isCompound())
            {
                // try to find compound member by constructing a compound member and filling the NOT_COMPOUND_KEY Member
                ILiteralMember literalMember = getInfoObject().createPresentationLiteralMember();
                literalMember.setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, selOptLine.getLow());
                IComponentList compoundSelection = infoObject.createSelectionComponentList();
                compoundSelection.addMember(literalMember);
                java.util.List compoundMembers = ((IInfoObjectMemberAccessor) infoObject).getMembers((IComponent)compoundSelection);
                // If several compound members match, only the first in the returned list is used.
                if (compoundMembers.size() > 0)
                {
                    member = (IInfoObjectMember) compoundMembers.get(0);
                }
            }
            ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
            return member;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
        {
            // Fixed type tag. equals compares it to decide whether the other component can be read
            // as a single member.
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER;
        }
        
        /// <summary>
        /// Member test used by isOnlySingleMembersSelection. Null is false and a single member is
        /// true. A node is true only when allowNodes is set, and any other member type is false;
        /// for example, a node with allowNodes false returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool isOnlySingleMembersSelection(IInfoObjectMember member, bool allowNodes)
        {
            int allowNodes_ = allowNodes ? 1 : 0;
            if (member == null)
            {
                return false;
            }
            if (!member.getType().isSingleMember())
            {
                if ( (allowNodes_ == 0) || !member.getType().isNode())
                {
                    return false;
                }
            }
            return true;
        }
        
        /*
        * Check selection rules for only singe members
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.members.SelectionMember#isOnlySingleMembersSelection()
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isOnlySingleMembersSelection(bool allowNodes)
        {
            int allowNodes_ = allowNodes ? 1 : 0;
            // Applies the member test to the current selection, so an empty selection returns
            // false.
            return isOnlySingleMembersSelection(this.get(), allowNodes_ != 0);
        }
        
        /// <summary>
        /// Returns the selected member only when it passes the single-member check with nodes
        /// allowed and belongs to this very info object. An exit member is unwrapped to the member
        /// it wraps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IInfoObjectMember getSingleMember()
        {
            if (isSingleMemberSelection(true))
            {
                IInfoObjectMember member = get();
                if ((member != null) && (member.getInfoObject() == getInfoObject()))
                {
                    // provide original member behind exit
                    if (member.getType() == MemberType.SINGLE_MEMBER_EXIT)
                    {
                        return ((ISingleMemberExit)member).getMember();
                    }
                    else
                    {
                        return member;
                    }
                }
            }
            // Every other case throws, including an empty selection and a member of another info
            // object, so callers should check isSingleMemberSelection first.
            throw new UnsupportedOperationException();
        }
        
        /// <summary>
        /// Must run before any other instance method. It binds the info object through
        /// setupComponent and stores the provider that the getters and setters cast to
        /// IProviderSingleMember.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setupSingleMember(IInfoObjectBase infoObject, IProviderSingleMember providerComponent)
        {
            setupComponent(infoObject);
            this.providerComponent = providerComponent;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool containsMemberComponentTypeSpecific(IInfoObjectMember member, bool resolveNodes, System.String memberPath)
        {
            int resolveNodes_ = resolveNodes ? 1 : 0;
            IInfoObjectMember selected = get();
            // An empty selection contains nothing. Otherwise memberContainsMember decides, using
            // this component's descendants level so a node can cover members below it.
            return (selected != null) && memberContainsMember(selected, member, resolveNodes_ != 0, getDescendantsLevel(), memberPath);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool copyContent(IComponent component)
        {
            // Plain copy disallows literals for unknown values, except where copyContent creates
            // them anyway for a VariableCharacteristic target.
            return copyContent(component, false);
        }
        
        /// <summary>
        /// Mirrors readStateFromDom: an IStateDomSerializer created for this session writes the
        /// component, and mode is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void writeStateIntoDom(IDomWriter domWriter, long mode)
        {
            // let the DOM writer do the job
            IStateDomSerializer writerBase = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
            writerBase.serializeSingleMember(this, domWriter, mode);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool readStateFromDom(IDomReader domReader, bool defaultState)
        {
            int defaultState_ = defaultState ? 1 : 0;
            // Shortest form: no read-ahead selection and no unknown values allowed.
            return this.readStateFromDom(domReader, defaultState_ != 0, null);
        }
        
        /** 
        * Set a new shift value for a single member
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setShift(int shift)
        {
            // The provider is written and the event raised only when the value differs, so setting
            // the same shift twice raises STATE_CHANGED once.
            if (getShift() != shift)
            {
                IProviderSingleMember proSingleMember = (IProviderSingleMember) providerComponent;
                proSingleMember.setShift(shift);
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }
        
        /// <summary>
        /// Returns the level number of a node held as the low end of a provider range, but only
        /// when the selection passes the single-member check with nodes allowed. Every other case
        /// yields 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getMinimumLevel()
        {
            if (isSingleMemberSelection(true))
            {
                IProviderSingleMember proSingleMember = (IProviderSingleMember) providerComponent;
                if (proSingleMember is IProviderRange)
                {
                    IProviderInfoObjectMember low = ((IProviderRange)proSingleMember).getLow();
                    if (low is IProviderNode)
                    {
                        return ((IProviderNode)low).getLevel().getLevelNumber();
                    }
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Renders the member's display string and lets adjustDisplayString adapt it. It then
        /// appends the shift with an explicit sign: shift 3 on 'A' gives 'A + 3', shift -2 gives 'A
        /// - 2', and shift 0 adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override System.String getDisplayString(PresentationType presentationType, bool omitAttributes)
        {
            int omitAttributes_ = omitAttributes ? 1 : 0;
            IInfoObjectMember member = get();
            if (member == null)
            {
                // An empty selection renders as an empty string rather than null.
                return "";
            }
            System.String displayString = member.getDisplayString(presentationType, omitAttributes_ != 0);
            // perform string adjustments for specific members
            displayString = adjustDisplayString(displayString, member);
            int shift = getShift();
            if (shift > 0)
            {
                displayString = displayString + " + " + shift;
            }
            if (shift < 0)
            {
                displayString = displayString + " - " + (-shift);
            }
            return displayString;
        }
        
        
        ////////////////////// input ///////////////////////////////////////
        
        /**
        * Returns if this component supports string inputs.
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.members.SelectionMember#supportsStringInput()
        */
        public override bool supportsStringInput()
        {
            // Always true, so the string-input methods below apply to this component.
            return true;
        }

        /**
        * Returns the current selection as selection option line, nodes are described by their node type.
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.members.SelectionMember#getInputSelOptLine()
        * @return
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISelOptLine getInputSelOptLine()
        {
            ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
            // The builder is created per call for this session. Message collecting was paused just
            // before, and the finally block resumes it on every return path, including the early
            // null returns.
            ISelOptLineBuilder selOptLineBuilder = (ISelOptLineBuilder)ISelOptLineBuilder.FACTORY.instantiateObject(getSessionAnchor());
            try
            {
                IInfoObjectMember member = get();
                if (member == null)
                {
                    return null;
                }
                Presentation presentationNameAttribute = Presentation.DISPLAY_KEY;
                MemberType memberType = member.getType();
                MemberKeyType memberKeyType = member.getKeyType();
                // blank member
                if ((memberType == MemberType.MEMBER) && ((memberKeyType == MemberKeyType.NULL_KEY) || (memberKeyType == MemberKeyType.EMPTY_KEY)))
                {
                    // A plain member with a null or empty key is written with SK and its name as
                    // low value. setInput and validateInput read SK back through
                    // getSpecialMemberForInput first.
                    return (ISelOptLine) selOptLineBuilder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.SK, member.getName(), "");
                }
                // suppose this is a masterdata value
                if ((memberType == MemberType.MEMBER) || (memberType == MemberType.SERVER_BASED_FORMULA) || (memberType == MemberType.FORMULA) ||
                    (memberType == MemberType.RESTRICTION))
                {
                    // Master data, formulas and restrictions are written with EQ and their display
                    // key as low value.
                    return (ISelOptLine) selOptLineBuilder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.EQ, member.getValue(presentationNameAttribute), "");
                }
                // literal special handling
                if (memberType == MemberType.LITERAL_MEMBER)
                {
                    // Literals are written with EQ and their name instead of a display key.
                    return (ISelOptLine) selOptLineBuilder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.EQ, ((ILiteralMember) member).getName(), "");
                }
                // nodes
                if (memberType.isNode())
                {
                    // Nodes carry the node type name in the high value. The operator and low value
                    // depend on the key type, and setInput and validateInput look nodes up by that
                    // high value.
                    INode node = (INode) member;
                    INodeType nodeType = node.getNodeType();
                    SelOptOperator selOptOperator = SelOptOperator.ND; // default not Key
                    String selOptLow = null; // where external key value goes into
                    // init with key values
                    if (memberKeyType != MemberKeyType.REGULAR_KEY)
                    {
                        // A node without a regular key is written with SN and its name; a regular
                        // node keeps ND and its display key.
                        selOptOperator = SelOptOperator.SN; // special format containing key value
                        selOptLow = node.getName();
                    }
                    else
                    {
                        selOptLow = ((IInfoObjectMember)node).getValue(Presentation.DISPLAY_KEY);
                    }
                    // check and update for alternate names
                    bool usingAlternative = nodeType.hasAlternativeName();
                    // can not use alternative name in combination with a time dependent hierarchy
                    if (usingAlternative && nodeType.getHierarchy().isTimeDependent())
                    {
                        usingAlternative = false;
                    }
                    String selOptHigh;
                    if (usingAlternative)
                    {
                        selOptHigh = nodeType.getAlternativeName();
                    }
                    else
                    {
                        selOptHigh = nodeType.getName();
                    }
                    return (ISelOptLine) selOptLineBuilder.createSelOptLine(SelOptSign.INCLUDING, selOptOperator, selOptLow, selOptHigh);
                }
                // Any other member type yields no line.
                return null;
            }
            finally
            {
                ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
            }
        }
        
        /**
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.members.SelectionMember#setInput(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine)
        */
        public override bool setInput(ISelOptLine selOptLine)
        {
            // only accept strings as input
            if ((selOptLine.getSign() != SelOptSign.INCLUDING) || 
                (selOptLine.getOperator() != SelOptOperator.EQ && selOptLine.getOperator() != SelOptOperator.ND && 
                selOptLine.getOperator() != SelOptOperator.SN && selOptLine.getOperator() != SelOptOperator.SK))
            {
                // Only including lines with EQ, ND, SN or SK are accepted. Anything else leaves
                // the selection unchanged and returns false.
                return false;
            }
            IInfoObjectMember member = null;
            // ND and SN are resolved only as hierarchy nodes and get no literal fallback, so a
            // node that is not found returns false.
            if ((selOptLine.getOperator() == SelOptOperator.ND) || (selOptLine.getOperator() == SelOptOperator.SN))
            {
                // search hierarchy node
                member = getHierarchyNodeForInput(selOptLine);
            }
            else
            {
                // The flag stays non-null unless a hierarchy-node lookup was tried for EQ input;
                // null suppresses the later findMember lookup.
                object flag_look_for_literal;
                flag_look_for_literal = 1;
                // search special key, detection via operator rather than name
                if (selOptLine.getOperator() == SelOptOperator.SK)
                {
                    // SK first asks for a special member. For a characteristic it then falls back
                    // to an ordinary member lookup.
                    member = (IInfoObjectMember) getSpecialMemberForInput(selOptLine);
                    if (member == null && infoObject is ICharacteristic)
                    {
                        // look for existing member
                        member = findMember(selOptLine);
                    }
                }
                else
                {
                    if (infoObject is ICharacteristic)
                    {
                        ICharacteristic characteristic = (ICharacteristic) infoObject;
                        // With a hierarchy assigned, EQ input is read as a node of that hierarchy,
                        // with messages paused so a miss adds none.
                        if (characteristic.isHierarchyAssigned())
                        {
                            ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
                            member = (IInfoObjectMember) getHierarchyNodeForInput(selOptLine);
                            flag_look_for_literal = null; // no literal lookup after trying to set pure node input
                            ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
                        }
                        else if (characteristic is IVariableCharacteristic && characteristic.getSelectionStateCapabilities().supportsNodeSelection() &&
                            characteristic.getSelectionStateCapabilities().supportsHierarchyNodeVariableUsingFlatMode() == false)
                        {
                            ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
                            // A variable characteristic that supports node selection, but not node
                            // variables in flat mode, is handled like an assigned hierarchy.
                            member = (IInfoObjectMember) getHierarchyNodeForInput(selOptLine);
                            flag_look_for_literal = null; // no literal lookup after trying to set pure node input
                            ((IMessageProducer) infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
                        }
                    }
                    if (flag_look_for_literal != null && member == null)
                    {
                        // look for existing member
                        member = findMember(selOptLine);
                    }
                }
                // Any EQ or SK input that found nothing becomes a literal with the low value as
                // display key. Those two operators therefore always end in set and true.
                if (member == null)
                {
                    // create a literal member as fallback
                    member = infoObject.createPresentationLiteralMember();
                    ((ILiteralMember) member).setValue(Presentation.DISPLAY_KEY, selOptLine.getLow());
                }
            }
            if (member != null)
            {
                this.set(member); // Implicit cast
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /**
        * Reimplemented for hierarchy nodes
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.members.SelectionMember#validateInput(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine)
        */
        public override bool validateInput(ISelOptLine selOptLine)
        {
            // only accept strings as input
            if ((selOptLine.getSign() != SelOptSign.INCLUDING) || 
                (selOptLine.getOperator() != SelOptOperator.EQ && selOptLine.getOperator() != SelOptOperator.ND &&
                selOptLine.getOperator() != SelOptOperator.SN && selOptLine.getOperator() != SelOptOperator.SK))
            {
                // Same operator filter as setInput.
                return false;
            }
            /*
            * leaving SK as valid input
            */
            if (selOptLine.getOperator() == SelOptOperator.SK)
            {
                // A resolvable special member makes SK valid at once. An SK line without one
                // continues to the final else branch below.
                IInfoObjectMember member = getSpecialMemberForInput(selOptLine);
                if (member != null)
                {
                    return true;
                }
            }
            Presentation presentationName = Presentation.DISPLAY_KEY;
            // operator is hierarchy node specific
            if ((selOptLine.getOperator() == SelOptOperator.ND) || (selOptLine.getOperator() == SelOptOperator.SN))
            {
                // different implementations for characteristic, variable ...
                if (infoObject is ICharacteristic)
                {
                    // For ND and SN only a characteristic can validate; any other info object
                    // reaches the final false.
                    ICharacteristic characteristic = (ICharacteristic) infoObject;
                    if (!characteristic.isHierarchyAssigned())
                    {
                        // no hierarchy in use: try all hierarchies of the characteristic
                        IUnmodifiableList hierarchies = characteristic.getMdHierarchies();
                        // Without an assigned hierarchy, each metadata hierarchy is tried in turn
                        // by assigning it to the characteristic. The assignment is not undone, so
                        // the characteristic keeps the hierarchy that matched, or the last one
                        // tried.
                        if (hierarchies.size() > 0)
                        {
                            java.util.Iterator iterator = hierarchies.unmodifiableIterator();
                            while (iterator.hasNext())
                            {
                                characteristic.setHierarchy((IHierarchy) iterator.next());
                                // The high value names the node type; a hierarchy without that
                                // type is skipped.
                                NodeType nodeType = (NodeType)characteristic.getHierarchy().getNodeType(selOptLine.getHigh());
                                // node type found?
                                if (nodeType != null)
                                {
                                    IInfoObjectMember member = null;
                                    // special nodes: use special key members in advance
                                    IProviderInfoObject providerInfoObject = (IProviderInfoObject)nodeType.getProviderObject();
                                    // For SN with a provider offering special key members, the low
                                    // value is first looked up as a special key. Otherwise, or if
                                    // that fails, it is looked up by display key on the node type.
                                    if ((selOptLine.getOperator() == SelOptOperator.SN) && providerInfoObject is IProviderSpecialKeyMembersAccessor)
                                    {
                                        member = nodeType.getMember(((IProviderSpecialKeyMembersAccessor)providerInfoObject).getSpecialKeyMember(selOptLine.getLow()));
                                    }
                                    // try to resolve the other cases vicariously
                                    if (member == null)
                                    {
                                        member = ((InfoObject)nodeType).getMember(selOptLine.getLow(), presentationName);
                                    }
                                    // member found -> input valid
                                    if (member != null)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // check if the node exists (regardless of capabilities, there will be a warning only later on if not set up for nodes)
                        INodeType nodeType = characteristic.getHierarchy().getNodeType(selOptLine.getHigh());
                        // With an assigned hierarchy only that hierarchy is searched; a member
                        // found under the named node type makes the input valid.
                        if (nodeType != null)
                        {
                            IInfoObjectMember member = ((IInfoObjectMemberAccessor)nodeType).getMember(selOptLine.getLow(), presentationName);
                            // member found -> input valid
                            if (member != null)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {

                // For EQ and unresolved SK lines, lookups run with messages paused: first under
                // the node type named after the base info object, then on the info object itself,
                // including the not-compound key for compound objects. The method then returns
                // true whatever they find, matching setInput, which creates a literal for such a
                // miss.
                IInfoObjectMember member;
                // the selopt statement may refer to a node of the assigned hierarchy
                member = null;
                if (infoObject is ICharacteristic)
                {
                    ICharacteristic characteristic = (ICharacteristic) infoObject;
                    if (characteristic.isHierarchyAssigned())
                    {
                        INodeType nodeType = characteristic.getHierarchy().getNodeType(infoObject.getBaseInfoObjectName());
                        if (nodeType != null)
                        {
                            ((IMessageProducer)infoObject.getSelector().getMessageManager()).deactivateMessageCollecting();
                            member = ((IInfoObjectMemberAccessor)nodeType).getMember(selOptLine.getLow(), presentationName);
                            ((IMessageProducer)infoObject.getSelector().getMessageManager()).activateMessageCollecting();
                        }
                    }
                }
                // Proceed with normal resolution if not hierarchy assigned, or nothing was found above
                if (member == null)
                {
                    ((IMessageProducer)infoObject.getSelector().getMessageManager()).deactivateMessageCollecting();
                    member = ((IInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), presentationName); 
                    if (member == null && infoObject.isCompound())
                    {
                        member = ((IInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), Presentation.DISPLAY_KEY_NOT_COMPOUND);
                    }
                    ((IMessageProducer)infoObject.getSelector().getMessageManager()).activateMessageCollecting();
                }
                // validate
                return true;
            }
            // Reached only by ND or SN lines whose node was not found.
            return false;
        }
        
        /**
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.members.SelectionMember#validate(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities, boolean, boolean)
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool validate(ISelectionCapabilities capabilities, bool raiseMessages, bool autoCorrect)
        {
            int raiseMessages_ = raiseMessages ? 1 : 0;
            // Checks run in order: empty selection, nodes without node support, literals, then the
            // provider's own check. Messages are added only when raiseMessages is set.
            IInfoObjectMember member = get();
            // check incomplete single member selection
            if (member == null)
            {
                // Message key 'Incomplete' with the info object text as parameter.
                if (raiseMessages_ != 0)
                {
                    // Incomplete :; {0} selection has no entry line(s)
                    ((IMessageProducer) getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "Incomplete", 
                        new object[] {infoObject.getText()});
                }
                return false;
            }
            // check for nodes
            if (!capabilities.supportsNodeSelection() && member.getType().isNode())
            {
                if (raiseMessages_ != 0)
                {
                    // NoNodes:; {0} cannot have a hierarchy node selection
                    ((IMessageProducer) getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "NoNodes", 
                        new object[] {infoObject.getText()});
                }
                return false;
            }
            // A not-compound-key literal passes directly. With literal support the provider
            // decides. Otherwise the check fails unless the selector creates dark members.
            if (member.getType() == MemberType.LITERAL_MEMBER)
            {
                // not compound key literals are accepted
                if (((CharacteristicLiteralMember)member).getPresentation() == Presentation.KEY_NOT_COMPOUND)
                {
                    return true;
                }
                else if (capabilities.supportsSingleMemberLiterals())
                {
                    // let the infoobject consider the literal member
                    return providerValidate(raiseMessages_ != 0);
                }
                else
                {
                    // no literal based selections supported, check if dark members are supported
                    // no error message if the selector supports dark member creation
                    if (infoObject.getSelector() is ISelectorDarkMembers && ((ISelectorDarkMembers)infoObject.getSelector()).isDarkMemberCreation())
                    {
                        return true;
                    }
                    // no master data warning option in place
                    String suppressNoMasterDataWarnings = infoObject.getSelector().getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_SUPPRESS_NO_MASTER_DATA_WARNINGS);
                    // When the property holds exactly 'X' this becomes 1 and the no-master-data
                    // messages are skipped; the result is false either way.
                    int displayNoMasterDataWarnings = 0;
                    if ((suppressNoMasterDataWarnings != null) && suppressNoMasterDataWarnings.Equals("X")) {
                      displayNoMasterDataWarnings = 1;
                    }
                    if ((raiseMessages_ != 0) && (displayNoMasterDataWarnings == 0))
                    {
                        String name = member.getName();
                        // look for interval ( a - b) and do not change hyphens within the interval name
                        int minusIndex = name.IndexOf('-');
                        if ( (minusIndex > 0) && (minusIndex < (name.Length - 1)) && (name[minusIndex - 1] != ' ') && (name[minusIndex + 1] != ' ')) {
                          String nameTo = name.Substring(0, minusIndex) + " - " + name.Substring(minusIndex + 1); 
                          // Interval is not unambiguously defined, try: '{0}', '{1}', '{2}'
                          ((IMessageProducer) getMessageManagerBase()).addMessage(Level.INFO, getClass(), "NoMasterDataInterval", 
                              new object[] {infoObject.getText(), name, nameTo});
                        }
                        else {
                          // 1 is not unambiguously defined, try: '{0}'
                          ((IMessageProducer) getMessageManagerBase()).addMessage(Level.INFO, getClass(), "NoMasterdata", 
                              new object[] {infoObject.getText(), name});
                        }
                    }
                    return false;
                }
            }
            // check whether selected single member is valid (note IVariableCharacteristic and variable literal!)
            return providerValidate(raiseMessages_ != 0);
        }
        
        /// <summary>
        /// Compares two components. If the other component has a different type, it decides
        /// equality itself. Otherwise two single members are equal when both members are null or
        /// the members' Equals holds. other is cast to ISingleMember once the types match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool equals(IComponent other)
        {
            if (getType() != other.getType())
            {
                return other.equals(this);
            }
            IInfoObjectMember thisMember = this.get();
            IInfoObjectMember otherMember = ((ISingleMember) other).get();
            if (thisMember != null)
            {
                return thisMember.Equals(otherMember);
            }
            else if (otherMember == null)
            {
                return true;
            }
            return false;
        }
        
        public override bool isRangeSelection()
        {
            // Always false for this component type, whatever the provider holds.
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isNodeSelection()
        {
            // True only for a non-null node member. get is called twice here, resolving the member
            // through the info object each time.
            if (this.get() != null && this.get().getType().isNode())
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Wraps getSingleMember in a one-element list when the member is a single member or node.
        /// Both this path and getSingleMember throw UnsupportedOperationException otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List getSingleMembers()
        {
            if (this.isOnlySingleMembersSelection(true))
            {
                return java.util.Arrays.asList(new IInfoObjectMember[]{this.getSingleMember()});
            }
            else
            {
                throw new UnsupportedOperationException();
            }
        }
        
        /// <summary>
        /// Read-ahead step before setInput. For lines not handled as nodes or special keys, a
        /// literal with the low value as display key is added to readAheadSelections; ND, SN and SK
        /// lines add nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void prepareSetInput(ISelOptLine selOptLine, IComponentList readAheadSelections)
        {
            Presentation presentationName = Presentation.DISPLAY_KEY;
            if ((selOptLine.getOperator() != SelOptOperator.ND) && (selOptLine.getOperator() != SelOptOperator.SN) && (selOptLine.getOperator() != SelOptOperator.SK))
            {
                ILiteralMember nameMember = getInfoObject().createPresentationLiteralMember();
                nameMember.setValue(presentationName, selOptLine.getLow());
                readAheadSelections.addMember(nameMember);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool resolveLiterals(java.util.List members)
        {
            // Replaces a literal selection with the real member found among members by
            // getMemberFromLiteral and returns true. A literal that stays a literal returns false.
            // An empty or non-literal selection returns true, since nothing needs resolving.
            IInfoObjectMember member = this.get();
            if (member != null && member.getType() == MemberType.LITERAL_MEMBER)
            {
                IInfoObjectMember resolvedMember = getMemberFromLiteral(((ILiteralMember)member), members);
                if (resolvedMember.getType() != MemberType.LITERAL_MEMBER)
                {
                    // Going through set raises STATE_CHANGED and stores the provider form of the
                    // resolved member.
                    this.set(resolvedMember);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setDescendantLevel(int level)
        {
            // Like setShift: the provider is written and STATE_CHANGED raised only when the level
            // actually changes.
            if (getDescendantsLevel() != level)
            {
                IProviderSingleMember proSingleMember = (IProviderSingleMember) providerComponent;
                proSingleMember.setDescendantLevel(level);
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }
    }
}
