/*
 * Represents one selection condition on an info object and converts it to and from other forms.
 * The condition is a sign (including or excluding), an operator, a low member and, for the
 * two-bound operators, a high member. Sign and operator are kept on a provider range object that
 * the inherited providerComponent holds, while low, high and their shifts go through the inherited
 * interval accessors, and including BETWEEN cases are mostly handed to the base class. createRange
 * builds and binds an instance, and copyContent, setInput or the DOM parser then fill it.
 * getDisplayString, getInputSelOptLine and writeStateIntoDom render it back, while validate,
 * equals and containsMemberComponentTypeSpecific judge it against backend capabilities, other
 * components and single members.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using ikvm.runtime;
    using java;

    #region class Range
    /// <summary>
    /// Sign and operator are not held in fields of this class: every read and write casts
    /// providerComponent to IProviderRange. Low, high and both shifts come from the inherited
    /// interval accessors, so the state of one range is split between the provider object and the
    /// base class.
    /// </summary>
    [Implements(new[]{@"dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IRangeBase"})]
    public class Range : Interval, IRangeBase
    {
        // Builds a Range through the object factory for the session anchor of the given info
        // object, then binds it with setupRange before returning it. Callers therefore get an
        // instance whose sign and operator accessors already have a provider component to cast.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 191, 135, 123, 136})]
        public static IRangeBase createRange(IInfoObjectBase infoObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval providerComponent)
        { global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = (global::dramevel.ip.bi.@base.service.session.ISessionAnchor) infoObject.getSessionAnchor();
            // The factory is asked for this exact class through its type handle, and the result is
            // cast to IRangeBase so that setupRange can be called on it.
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IRangeBase range = (IRangeBase) global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject((global::dramevel.ip.bi.@base.service.session.ISessionAnchor) sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Range).TypeHandle));
            // Must run before the range is handed out, because getSign, getOperator, setSign and
            // setOperator all read the provider component passed on here.
            range.setupRange(infoObject, providerComponent);
            return range;
        }

        // Reads the sign straight from the provider range on each call, so it reflects whatever
        // the provider currently holds and no copy can go stale here.
        [MethodImpl(MethodImplOptions.NoInlining)] [LineNumberTable(new byte[] {20, 108})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign getSign()
        {
            global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange component = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange) (object) providerComponent;
            return component.getSign();
        }

        // Returns null when providerComponent is null. validate treats a null operator as an
        // incomplete range, and the comparisons elsewhere in this class simply fail to match it.
        [MethodImpl(MethodImplOptions.NoInlining)] [LineNumberTable(new byte[] {38, 108, 102, 137})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getOperator()
        {
            global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange providerRange = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange) (object) providerComponent;
            return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator) (providerRange == null ? (object) null : providerRange.getOperator());
        }

        // Copies sign, operator, low and, for BETWEEN and NOT_BETWEEN, high together with their
        // shifts from another range into this one, resolving members against this range's info
        // object. Returns false when two characteristics are incompatible, or when a member cannot
        // be resolved and allowNotExistingValues is false. A false return from the member steps
        // leaves operator and sign already overwritten.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 108, 131, 113, 176, 113, 127, 1, 118, 162, 208, 103, 103, 103, 172, 119, 107, 134, 109, 124, 99, 101, 194, 127, 3, 177, 118, 119, 107, 134, 109, 124, 99, 101, 194, 127, 3, 177})]
        public override bool copyContent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component, bool allowNotExistingValues)
        { int allowMissing = allowNotExistingValues ? 1 : 0;
            // Only another RANGE component may be copied; any other component type is treated as a
            // programming error and throws BicsProgrammErrorException.
            if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getType(), (object) component.getType()))
            {
                global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw global::java.lang.Throwable.__unmap((global::System.Exception) new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException());
            }
            // Different info objects are tolerated only when both are characteristics; any other
            // mismatch throws.
            if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getInfoObject(), (object) component.getInfoObject()))
            {
                if ((object) this.getInfoObject() is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic && (object) component.getInfoObject() is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)
                {
                    // Incompatible characteristics end the copy with false instead of an
                    // exception, and nothing on this range has been changed yet.
                    if (!this.getInfoObject().isCompatible(component.getInfoObject()))
                        return false;
                }
                else
                {
                    global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                    throw global::java.lang.Throwable.__unmap((global::System.Exception) new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException());
                }
            }
            // The cast is backed by the type check above, which guarantees that the source reports
            // RANGE.
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange selectionRange = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange) (object) component;
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = selectionRange.getOperator();
            // Operator and sign are set first and each setter raises STATE_CHANGED, so listeners
            // see these two events before low is assigned, even if the copy fails afterwards.
            this.setOperator(@operator);
            this.setSign(selectionRange.getSign());
            // The source's low member is looked up in this range's info object, and getMember may
            // return null when that info object has no matching member.
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor) this.infoObject).getMember(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval) (object) component).getLow());
            if (member == null)
            {
                // With missing values allowed, a literal member carrying the source member's name
                // under the KEY presentation stands in for the unresolved member; otherwise the
                // copy stops with false.
                if (allowMissing != 0)
                { global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMemberLow = this.infoObject.createPresentationLiteralMember();
                    literalMemberLow.setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval) (object) component).getLow().getName());
                    member = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) literalMemberLow; }
                else
                    return false;
            }
            this.setLow((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) member);
            this.setLowShift(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval) (object) component).getLowShift());
            // High and high shift are copied only for the two-bound operators. For the other
            // operators any high already on this range is left as it was.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
            {
                member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor) this.infoObject).getMember(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval) (object) component).getHigh());
                if (member == null)
                {
                    if (allowMissing != 0)
                    { global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMemberHigh = this.infoObject.createPresentationLiteralMember();
                        literalMemberHigh.setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval) (object) component).getHigh().getName());
                        member = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) literalMemberHigh; }
                    else
                        return false;
                }
                this.setHigh((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) member);
                this.setHighShift(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval) (object) component).getHighShift());
            }
            // Reaching here means low, and high where needed, were either resolved or replaced by
            // literal members.
            return true;
        }

        // copyContent compares against RANGE, and equals checks for RANGE on the other component
        // before casting it to IRange.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(76)]
        public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
        {
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE;
        }

        // Writes through to the provider range and then raises STATE_CHANGED. Every call fires one
        // event, even when the operator does not change, because no comparison is made first.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {69, 108, 103, 107})]
        public virtual void setOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator)
        { global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange range = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange) (object) providerComponent;
            range.setOperator(@operator);
            this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
        }

        // Same write-through pattern as setOperator: the provider range stores the sign, then one
        // STATE_CHANGED event follows each call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {31, 108, 103, 107})]
        public virtual void setSign(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign sign)
        {
            global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange range = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange) (object) providerComponent;
            range.setSign(sign);
            this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
        }

        // Forwards to the four-argument form with allowNotExistingValues set to false.
        [MethodImpl(MethodImplOptions.NoInlining)] [LineNumberTable(254)]
        public override bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList readAheadSelection)
        { int isDefault = defaultState ? 1 : 0;
            return this.readStateFromDom(domReader, isDefault != 0, readAheadSelection, false);
        }

        // A parser is instantiated on each call from IStateDomParser.FACTORY for this range's
        // session anchor. parseRange receives the range itself to fill, and both boolean flags are
        // passed through unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 78, 166, 118})]
        public override bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList readAheadSelection, bool allowNotExistingValues)
        { int isDefault = defaultState ? 1 : 0;
            int allowMissing = allowNotExistingValues ? 1 : 0;
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser) global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor())).parseRange(this, domReader, isDefault != 0, readAheadSelection, allowMissing != 0);
        }

        // Supplies the high text of SN and ND selection lines. It returns the node type's
        // alternative name when the type has one, and its plain name otherwise.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {161, 25, 103, 107, 103, 101, 135})]
        private string getNodeTypeString(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node)
        { global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType nodeType = node.getNodeType();
            return nodeType.hasAlternativeName() ? nodeType.getAlternativeName() : nodeType.getName();
        }

        // An including BETWEEN is judged by the interval base class; every other combination
        // counts as a range except an including EQUAL. For example, EXCLUDING with EQUAL gives
        // true, INCLUDING with GREATER_THAN gives true, and INCLUDING with EQUAL gives false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {162, 238, 127, 1, 169})]
        public override bool isRangeSelection()
        {
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN) && global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING))
                return base.isRangeSelection();
            return !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL) || !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING);
        }

        // Creates an unbound range. createRange follows factory instantiation with setupRange, and
        // the provider-backed accessors need that binding before they are used.
        [MethodImpl(MethodImplOptions.NoInlining)] [LineNumberTable(46)]
        public Range() {}

        // Adds nothing beyond setupInterval. The provider component handed over here is the one
        // the sign and operator accessors later cast to IProviderRange.
        [MethodImpl(MethodImplOptions.NoInlining)] [LineNumberTable(new byte[] {15, 104})]
        public virtual void setupRange(IInfoObjectBase infoObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval providerComponent)
        {
            this.setupInterval(infoObject, providerComponent);
        }

        // An excluding range never selects a single member. An including BETWEEN defers to the
        // base interval check, an including EQUAL asks isSingleMember about the low member, and
        // every other operator returns false, so an including GREATER_EQUAL is not a single-member
        // selection.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 118, 131, 112, 162, 135, 107, 170, 139, 103, 171})]
        public override bool isSingleMemberSelection(bool allowNode)
        { int nodesAllowed = allowNode ? 1 : 0;
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING))
                return false;
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator rangeOperator = this.getOperator();
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) rangeOperator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                return base.isSingleMemberSelection(nodesAllowed != 0);
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) rangeOperator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL))
            { global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = this.getLow();
                return this.isSingleMember(low, nodesAllowed != 0); }
            return false;
        }

        // Writing is delegated, like reading, to a serializer created on each call for the session
        // anchor. The mode value is passed through without being interpreted here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {76, 118, 105})]
        public override void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        { global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer) global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
            stateDomSerializer.serializeRange(this, domWriter, mode);
        }

        // Strict copy: a member that cannot be resolved makes the copy fail instead of becoming a
        // literal.
        [MethodImpl(MethodImplOptions.NoInlining)] [LineNumberTable(132)]
        public override bool copyContent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
        {
            return this.copyContent(component, false);
        }

        // Builds the text shown for the condition. BETWEEN uses the interval text, NOT_BETWEEN
        // wraps it as "] text [", and the other operators render the low member with its shift and
        // an operator prefix. An excluding sign then adds a negation prefix in front of the whole
        // text.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 93, 67, 130, 135, 107, 105, 112, 127, 8, 101, 135, 102, 166, 104, 127, 20, 108, 101, 137, 105, 136, 104, 191, 3, 104, 191, 3, 118, 252, 69, 112, 159, 2, 103, 184, 184})]
        public override string getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, bool omitAttributes)
        { int omit = omitAttributes ? 1 : 0;
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = this.getOperator();
            string displayString;
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                displayString = base.getDisplayString(presentationType, omit != 0);
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
                displayString = new global::java.lang.StringBuilder("] ").append(base.getDisplayString(presentationType, omit != 0)).append(" [").ToString();
            else
            { global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = this.getLow();
                // Without a low member there is nothing to show. The empty string is returned
                // before any sign prefix is added, so an excluding range without a low also yields
                // empty text.
                if (low == null)
                    return "";
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType lowType = low.getType();
                // For compound info objects, operators other than EQUAL show the key without its
                // compound part when the low is a plain member or a server-based formula member.
                // EQUAL, and every other member type, use the member's own display string.
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL) && this.infoObject.isCompound() && (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) lowType, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) lowType, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)))
                    displayString = low.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
                else
                    displayString = low.getDisplayString(presentationType, omit != 0);
                // adjustDisplayString may reshape the low member's text before the shift is
                // appended.
                displayString = this.adjustDisplayString(displayString, low);
                int lowShift = this.getLowShift();
                // A low shown as 2020 with shift 2 becomes "2020+2". With shift -1 it becomes
                // "2020-1", because the negative number carries its own minus sign. A shift of 0
                // adds nothing.
                if (lowShift > 0)
                    displayString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) displayString)).append("+").append(lowShift).ToString();
                if (lowShift < 0)
                    displayString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) displayString)).append(lowShift).ToString();
                // EQUAL and CONTAINS_PATTERN show the value alone. Other single-bound operators,
                // such as LESS_THAN, get the operator's display text placed in front of the value.
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL) && !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN))
                    displayString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) @operator.getDisplayString())).append(displayString).ToString();
            }
            // Any sign other than EXCLUDING, a null sign included, returns the text unchanged.
            if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING))
                return displayString;
            // Excluding ranges get "<>" when the boolean application property read here is true
            // and "!" otherwise, so an excluding EQUAL on value A shows as "<>A" or "!A".
            if (this.getInfoObject().getSelector().getApplication().getProperties().getBooleanValue(global::dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_IS_BYD_SYSTEM))
                return new global::java.lang.StringBuilder("<>").append(displayString).ToString();
            return new global::java.lang.StringBuilder("!").append(displayString).ToString();
        }

        // Starts the overload chain: this passes a null read-ahead list, the next overload passes
        // allowNotExistingValues as false, and the last one hands over to the DOM parser.
        [MethodImpl(MethodImplOptions.NoInlining)] [LineNumberTable(249)]
        public override bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        { int isDefault = defaultState ? 1 : 0;
            return this.readStateFromDom(domReader, isDefault != 0, (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList) null);
        }

        // Converts the range into a selection option line made of sign, operator code, low text
        // and high text. It returns null when the range cannot be expressed that way: a shifted or
        // missing bound, no text for a bound, or an operator without a code. Message collecting is
        // switched off for the whole conversion and switched back on in the finally block on every
        // exit, the early null returns included.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 151, 223, 0, 167, 135, 255, 34, 160, 115, 255, 0, 159, 142, 162, 130, 127, 1, 135, 255, 41, 160, 106, 255, 0, 159, 151, 226, 71, 123, 103, 101, 167, 99, 99, 131, 104, 127, 1, 104, 108, 104, 106, 103, 101, 135, 149, 106, 145, 109, 145, 104, 110, 106, 167, 255, 31, 160, 64, 255, 0, 1, 194, 127, 31, 104, 127, 1, 136, 108, 106, 113, 173, 255, 31, 112, 255, 0, 17, 226, 69, 103, 107, 103, 112, 103, 112, 103, 112, 103, 112, 103, 112, 103, 112, 103, 112, 103, 112, 103, 112, 199, 255, 31, 82, 255, 0, 47, 194, 130, 112, 103, 101, 167, 183, 159, 26, 31, 0, 99, 98, 127, 0})]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine getInputSelOptLine()
        {
            ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) (object) this.infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
            try
            {
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = this.getOperator();
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = this.getLow();
                // A line has no place for shifts, so any non-zero low shift returns null.
                if (low == null || this.getLowShift() != 0)
                    return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine) null;
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) null;
                // High is demanded only for the two-bound operators, and for them a missing or
                // shifted high also yields null.
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
                {
                    high = this.getHigh();
                    if (high == null || this.getHighShift() != 0)
                        return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine) null;
                }
                // For a compound info object, operators other than EQUAL use the key without its
                // compound part; for example, GREATER_THAN on a compound object does. EQUAL, and
                // every non-compound object, use DISPLAY_KEY. setInput picks its presentation by
                // the same rule.
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = this.infoObject.isCompound() && !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL) ? global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND : global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
                string lowValue = (string) null;
                string highValue = (string) null;
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator selOperator = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator) null;
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType = low.getType();
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node;
                // Members with a null or empty key are written by name with a special code. Nodes
                // get SN with the node type as high, and other members get SK. setInput maps SN
                // back through getHierarchyNodeForInput and SK through getSpecialMemberForInput.
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) low.getKeyType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) low.getKeyType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY))
                {
                    lowValue = low.getName();
                    if (memberType.isNode())
                    {
                        node = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode) (object) low;
                        highValue = this.getNodeTypeString(node);
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SN;
                    }
                    else
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SK;
                }
                else if (low.getType().isSingleMember())
                    lowValue = low.getValue(presentation);
                else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) memberType, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER))
                    lowValue = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember) (object) low).getText();
                else if (memberType.isNode())
                {
                    // A node with a normal key becomes an ND line, with its display key as low and
                    // its node type name as high. Single members use the chosen presentation and
                    // literals use their text; any other member type leaves lowValue null.
                    node = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode) (object) low;
                    lowValue = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) node).getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                    highValue = this.getNodeTypeString(node);
                    selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.ND;
                }
                // Reached when no branch above handled the member type, or when the value lookup
                // itself returned null.
                if (lowValue == null)
                    return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine) null;
                // The high text is built only for two-bound operators, and not for SN or ND lines,
                // whose high already holds the node type. The null-or-empty-key check runs first,
                // and a following single-member or literal branch replaces that name when the
                // high's type matches.
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.ND) && !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SN) && (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN)) && high != null)
                {
                    global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType highType = high.getType();
                    if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) high.getKeyType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) high.getKeyType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY))
                        highValue = high.getName();
                    if (highType.isSingleMember())
                        highValue = high.getValue(presentation);
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) highType, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER))
                        highValue = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember) (object) high).getText();
                    if (highValue == null)
                        return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine) null;
                }
                // SN, SK and ND were set above; every other line takes its code from the range
                // operator here. An operator missing from this chain leaves selOperator null, and
                // the method then returns null.
                if (selOperator == null)
                {
                    if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.CP;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.LE;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.LT;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.GT;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.GE;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_EQUAL))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.NE;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.NB;
                    else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_CONTAINS_PATTERN))
                        selOperator = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.NP;
                }
                if (selOperator == null)
                    return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine) null;
                // Any sign other than EXCLUDING, a null sign included, maps to an including line.
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign selOptSign = !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING) ? global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.EXCLUDING;
                // The builder is created on each call for the session anchor. highValue stays null
                // for single-bound operators unless a node type was stored in it above.
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder optLineBuilder = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder.FACTORY.instantiateObject(this.getSessionAnchor());
                return optLineBuilder.createSelOptLine(selOptSign, selOperator, lowValue, highValue);
            }
            finally
            {
                ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) (object) this.infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
            }
        }

        // Applies a parsed selection option line to this range, the reverse of getInputSelOptLine.
        // ND and SN become EQUAL on a hierarchy node, SK becomes EQUAL on a special member, and
        // the plain comparison codes map to their range operators. Any code without a mapping
        // here, such as NE, NB or NP, returns false before anything on the range is changed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {161, 36, 98, 103, 98, 130, 107, 102, 112, 102, 112, 102, 112, 102, 112, 102, 112, 102, 112, 102, 123, 102, 104, 102, 130, 107, 102, 104, 102, 194, 102, 194, 134, 112, 166, 102, 103, 103, 103, 197, 123, 103, 101, 167, 149, 108, 109, 153, 103, 103, 127, 4, 135, 107, 149, 108, 109, 153, 127, 4, 167})]
        public override bool setInput(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine)
        { global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator) null;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator selOptOperator = selOptLine.getOperator();
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember singleMemberFromCustomID = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) null;
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.CP))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.LE))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.LT))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.GT))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.GE))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.ND) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SN))
            { @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
                // A node that cannot be found makes the whole input fail with false, still before
                // any setter has run.
                singleMemberFromCustomID = this.getHierarchyNodeForInput(selOptLine);
                if (singleMemberFromCustomID == null)
                    return false; }
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SK))
            { @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
                // A special member that cannot be found fails the input in the same way, leaving
                // the range untouched.
                singleMemberFromCustomID = this.getSpecialMemberForInput(selOptLine);
                if (singleMemberFromCustomID == null)
                    return false; }
            // Reached for every code that has no mapping above.
            if (@operator == null)
                return false;
            // Any sign on the line other than EXCLUDING gives an including range.
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign @including = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING;
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptLine.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.EXCLUDING))
                @including = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING;
            // A member found from a custom ID is set directly as low. The low shift and the high
            // bound are not touched on this path.
            if (singleMemberFromCustomID != null)
            {
                this.setOperator(@operator);
                this.setSign(@including);
                this.setLow(singleMemberFromCustomID);
            }
            else
            { global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = this.infoObject.isCompound() && !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL) ? global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND : global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
                // Low text is resolved in this range's info object under the chosen presentation.
                // Unknown text becomes a literal member holding that text, so setInput succeeds
                // even for values the info object does not know.
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor) this.infoObject).getMember(selOptLine.getLow(), presentation);
                if (low == null)
                { low = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) this.infoObject.createPresentationLiteralMember();
                    ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember) (object) low).setValue(presentation, selOptLine.getLow()); }
                // Operator and sign are written before low, each raising its own STATE_CHANGED
                // event. The low shift is reset to 0 because lines carry no shifts.
                this.setOperator(@operator);
                this.setSign(@including);
                this.setLow(low);
                this.setLowShift(0);
                // Only BETWEEN reads the high text. NOT_BETWEEN cannot reach this point, since NB
                // has no mapping above.
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                { global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor) this.infoObject).getMember(selOptLine.getHigh(), presentation);
                    if (high == null)
                    { high = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) this.infoObject.createPresentationLiteralMember();
                        ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember) (object) high).setValue(presentation, selOptLine.getHigh()); }
                    this.setHigh(high);
                    this.setHighShift(0);
                }
            }
            // true means the line was applied. It does not mean the members exist, since literals
            // stand in for unknown ones.
            return true;
        }

        // Checks only that the line's operator code has a range counterpart; the member texts are
        // not looked at. EQ, BT, CP, LE, LT, GT, GE, ND and SK pass, and every other code, SN
        // among them, returns false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {161, 122, 98, 135, 107, 102, 112, 102, 112, 102, 112, 102, 112, 102, 112, 102, 112, 102, 123, 166, 102, 162})]
        public override bool validateInput(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine)
        { global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator) null;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator selOptOperator = selOptLine.getOperator();
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.CP))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.LE))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.LT))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.GT))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.GE))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL;
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.ND) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptOperator, (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SK))
                @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
            if (@operator == null)
                return false;
            return true;
        }

        // Adds the line's low text, and for BT lines only the high text as well, to
        // readAheadSelections as literal members. Nothing on this range is changed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {161, 155, 112, 102, 101, 198, 108, 109, 135, 112, 108, 109, 135})]
        public override void prepareSetInput(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList readAheadSelections)
        { global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
            // Unlike setInput and getInputSelOptLine, the presentation here depends only on
            // whether the info object is compound. For a compound info object even an EQ line is
            // read with the key without its compound part.
            if (this.infoObject.isCompound())
                presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND;
            else
                presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember = this.getInfoObject().createPresentationLiteralMember();
            literalMember.setValue(presentation, selOptLine.getLow());
            // The low literal is added for every line, whatever its operator.
            readAheadSelections.addMember((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) literalMember);
            if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) selOptLine.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT))
                return;
            literalMember = this.getInfoObject().createPresentationLiteralMember();
            literalMember.setValue(presentation, selOptLine.getHigh());
            readAheadSelections.addMember((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) literalMember);
        }

        // Checks whether the backend described by capabilities can evaluate this range, optionally
        // posting error or warning messages; autoCorrect is passed on only for BETWEEN. The checks
        // run in a fixed order: completeness, BETWEEN handed to the base class, support for
        // excluding, the EQUAL-specific checks, pattern and negated operators, range support, and
        // finally provider validation.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 6, 102, 103, 135, 108, 102, 159, 16, 194, 107, 204, 123, 102, 159, 16, 194, 107, 123, 102, 159, 16, 194, 112, 108, 162, 113, 104, 139, 127, 29, 127, 22, 127, 26, 117, 159, 21, 108, 244, 70, 123, 102, 159, 16, 130, 194, 107, 107, 162, 102, 159, 16, 194, 107, 102, 155, 194, 107, 102, 155, 194, 107, 102, 155, 194, 255, 14, 73, 107, 102, 159, 16, 162})]
        public override bool validate(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities capabilities, bool raiseMessages, bool autoCorrect)
        { int raise = raiseMessages ? 1 : 0;
            int correct = autoCorrect ? 1 : 0;
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = this.getOperator();
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = this.getLow();
            // A missing operator or low member is incomplete whatever the capabilities say. The
            // message carries the info object's text.
            if (@operator == null || low == null)
            {
                if (raise != 0)
                    ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "Incomplete", new object[1]
                    {
                        (object) this.infoObject.getText()
                    });
                return false;
            }
            // BETWEEN is validated entirely by the interval base class, so the excluding check
            // below is not applied to it here.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                return base.validate(capabilities, raise != 0, correct != 0);
            // Applies to every remaining operator: an excluding sign is rejected up front when the
            // backend cannot exclude at all.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING) && !capabilities.supportsExcluding())
            {
                if (raise != 0)
                    ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoExcluding", new object[1]
                    {
                        (object) this.infoObject.getText()
                    });
                return false;
            }
            // EQUAL checks node support, literal members and the exclusion of nodes, in that
            // order. It returns true if none of them objects, without reaching the range and
            // provider checks further below.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL))
            {
                if (!capabilities.supportsNodeSelection() && low.getType().isNode())
                {
                    if (raise != 0)
                        ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoNodes", new object[1]
                        {
                            (object) this.infoObject.getText()
                        });
                    return false;
                }
                // Literal lows get the extra checks that follow, through providerValidate and,
                // when messages are on, the warnings.
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) low.getType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER))
                {
                    // providerValidate runs here with messages off whenever raise is false, and
                    // with messages on when raise is true and the backend supports single-member
                    // literals. In both cases its failure fails the validation.
                    if ((raise == 0 || capabilities.supportsSingleMemberLiterals()) && !this.providerValidate(raise != 0))
                        return false;
                    // The literal checks and warnings run only when messages are requested and the
                    // backend lacks single-member literals; otherwise the providerValidate above decides.
                    if (raise != 0 && !capabilities.supportsSingleMemberLiterals())
                    { string name = low.getName();
                        // The hyphen test suggests an interval. In a literal "A-B" the dash is at
                        // index 1, neither first nor last, with no space on either side, so the
                        // warning offers "A - B" as the corrected form. "A - B" itself, or "-A",
                        // fail the test and fall to the plain master-data warning, which is
                        // skipped for excluding ranges.
                        int dashIndex = global::java.lang.String.instancehelper_indexOf(name, 45);
                        if (dashIndex > 0 && dashIndex < global::java.lang.String.instancehelper_length(name) - 1 && (int) global::java.lang.String.instancehelper_charAt(name, dashIndex - 1) != 32 && (int) global::java.lang.String.instancehelper_charAt(name, dashIndex + 1) != 32)
                        { string str = global::java.lang.String.instancehelper_substring(name, 0, dashIndex) + " - " + global::java.lang.String.instancehelper_substring(name, dashIndex + 1);
                            ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, this.getClass(), "NoMasterDataInterval", new object[3]
                            {
                                (object) this.infoObject.getText(),
                                (object) name,
                                (object) str
                            }); }
                        else if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING))
                            ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, this.getClass(), "NoMasterdata", new object[2]
                            {
                                (object) this.infoObject.getText(),
                                (object) name
                            });
                        // After the warnings, a provider validation failure is accepted for
                        // excluding ranges, which return true, while including ranges return
                        // false. Success falls through to the node-exclusion check.
                        if (!this.providerValidate(raise != 0))
                        {
                            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING))
                                return true;
                            return false;
                        }
                    }
                }
                // The NoExcluding message is reused here for a node when the backend cannot
                // exclude nodes. This check applies to EXCLUDING conditions only.
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING) && !capabilities.supportsExcludingOfNodes() && low.getType().isNode())
                {
                    if (raise != 0)
                        ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoExcluding", new object[1]
                        {
                            (object) this.infoObject.getText()
                        });
                    return false;
                }
                return true;
            }
            // CONTAINS_PATTERN depends only on pattern support, and no provider validation runs
            // for it.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN))
            {
                if (capabilities.supportsPattern())
                    return true;
                if (raise != 0)
                    ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoPattern", new object[1]
                    {
                        (object) this.infoObject.getText()
                    });
                return false;
            }
            // NOT_CONTAINS_PATTERN, NOT_BETWEEN and NOT_EQUAL are rejected whatever the
            // capabilities say, and their messages carry no parameters.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_CONTAINS_PATTERN))
            {
                if (raise != 0)
                    ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoNotContainPattern");
                return false;
            }
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
            {
                if (raise != 0)
                    ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoNotBetween");
                return false;
            }
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_EQUAL))
            {
                if (raise != 0)
                    ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoNotEqual");
                return false;
            }
            // The operators left are the comparisons LESS_THAN, LESS_EQUAL, GREATER_THAN and
            // GREATER_EQUAL, along with any value not matched above. They need range support
            // first.
            if (!capabilities.supportsRange())
            {
                if (raise != 0)
                    ((global::dramevel.ip.bi.@base.application.message.IMessageProducer) this.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, this.getClass(), "NoRanges", new object[1]
                    {
                        (object) this.infoObject.getText()
                    });
                return false;
            }
            // For these operators providerValidate has the last word, and its result is returned
            // as it is.
            return this.providerValidate(raise != 0);
        }

        // Compares this range with a single member, an interval or another range, counting only
        // forms that select the same thing. Any other component type is unequal.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {162, 42, 112, 112, 162, 112, 170, 112, 162, 135, 113, 162, 135, 113, 162, 119, 162, 194, 112, 112, 162, 112, 162, 202, 112, 135, 113, 162, 113, 162, 103, 130, 127, 1, 167, 104, 131, 127, 1, 168, 163, 109, 99, 107, 159, 8, 135, 109, 99, 107, 255, 8, 69, 195})]
        protected internal override bool equals(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent other)
        {
            // A single member matches only an including range. An including BETWEEN is compared by
            // the base class, an including EQUAL matches when the shifts agree and the members are
            // equal or both null, and any other operator is unequal.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) other.getType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER))
            {
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING))
                    return false;
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                    return base.equals(other);
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL))
                    return false;
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember singleMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember) (object) other;
                if (singleMember.getShift() != this.getLowShift())
                    return false;
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = this.getLow();
                if (low == null && singleMember.get() == null)
                    return true;
                if (low != null && ((global::java.lang.Object) low).Equals((object) singleMember.get()))
                    return true;
                return false;
            }
            // An interval component matches only an including BETWEEN, and the base class does
            // that comparison.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) other.getType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL))
            {
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING))
                    return false;
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                    return false;
                return base.equals(other);
            }
            // Two ranges need equal sign and operator before their bounds are compared. High
            // bounds are fetched only for BETWEEN and NOT_BETWEEN and stay null otherwise, so a
            // high left over from an earlier operator does not count.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) other.getType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE))
            { global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange range = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange) (object) other;
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) range.getSign()))
                    return false;
                if (!global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) range.getOperator()))
                    return false;
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low1 = this.getLow();
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high1 = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) null;
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
                    high1 = this.getHigh();
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low2 = range.getLow();
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high2 = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) null;
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) range.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN) || global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) range.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
                    high2 = range.getHigh();
                // When both lows are null, equal stays true and the highs are not looked at. A
                // null low1 against a set low2 is unequal. Otherwise lows and low shifts must
                // match, and the highs are then compared the same way, shifts included.
                bool equal = true;
                if (low1 == null && low2 != null)
                    equal = false;
                else if (low1 != null)
                { equal = ((global::java.lang.Object) low1).Equals((object) low2) && this.getLowShift() == range.getLowShift();
                    if (equal)
                    {
                        if (high1 == null && high2 != null)
                            equal = false;
                        else if (high1 != null)
                        { equal = ((global::java.lang.Object) high1).Equals((object) high2) && this.getHighShift() == range.getHighShift();
                        }
                    }
                }
                return equal;
            }
            return false;
        }

        // Decides whether member satisfies this range. Negated operators are first rewritten as
        // their positive form with the sign flipped, the test runs on the positive operator, and
        // an excluding sign inverts the result at the end. For example, an including NOT_EQUAL
        // becomes an excluding EQUAL, so a member equal to low yields false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {158, 207, 131, 103, 167, 107, 102, 187, 107, 102, 219, 167, 112, 172, 108, 194, 131, 107, 109, 112, 105, 165, 131, 112, 173, 136, 103, 231, 69, 103, 106, 101, 168, 103, 199, 107, 120, 112, 120, 112, 120, 112, 120, 112, 115, 253, 69, 107, 175})]
        protected internal override bool containsMemberComponentTypeSpecific(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member, bool resolveNodes, string memberPath)
        { int resolve = resolveNodes ? 1 : 0;
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = this.getOperator();
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign rangeSign = this.getSign();
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_EQUAL))
            { @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
                rangeSign = !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) rangeSign, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING) ? global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING : global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING; }
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN))
            { @operator = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN;
                rangeSign = !global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) rangeSign, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING) ? global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING : global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING; }
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = this.getLow();
            // A single-member exit used as low is replaced by the member it yields before any
            // comparison.
            if (low != null && global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) low.getType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT))
                low = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit) (object) low).getMember();
            // With no low, or no member to test, the result is false before the sign is applied,
            // so even an excluding range reports false here.
            if (low == null || member == null)
                return false;
            bool contains = false;
            // EQUAL delegates to memberContainsMember with the resolveNodes flag and memberPath.
            // BETWEEN uses the interval base test, which receives only the member.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL))
                contains = this.memberContainsMember(low, member, resolve != 0, 0, memberPath);
            else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                contains = base.containsMemberComponentTypeSpecific(member);
            else
            { global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) null;
                // For the remaining operators both sides become strings. Low gives its name;
                // member gives its value under the literal's presentation when low is a literal
                // with one, and its name otherwise. Null texts become empty strings.
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) low.getType(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER))
                    presentation = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember) (object) low).getPresentation();
                string str = low.getName();
                if (str == null)
                    str = "";
                string s;
                if (presentation != null)
                    s = member.getValue(presentation);
                else
                    s = member.getName();
                if (s == null)
                    s = "";
                // Comparisons are case-insensitive and by character, not by number. "b" is at most
                // "C" because b comes before c, and "10" is less than "9" because 1 comes before
                // 9.
                if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL))
                    contains = global::java.lang.String.instancehelper_compareToIgnoreCase(s, str) <= 0;
                else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN))
                    contains = global::java.lang.String.instancehelper_compareToIgnoreCase(s, str) < 0;
                else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL))
                    contains = global::java.lang.String.instancehelper_compareToIgnoreCase(s, str) >= 0;
                else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN))
                    contains = global::java.lang.String.instancehelper_compareToIgnoreCase(s, str) > 0;
                else if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) @operator, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN))
                { string regex = global::java.lang.String.instancehelper_replaceAll(str, "\\*", ".*");
                    global::java.lang.CharSequence input;
                    input.__ref = s;
                    contains = global::java.util.regex.Pattern.matches(regex, input);
                }
            }
            // The sign is applied last, after the negated operators were rewritten at the top of
            // the method.
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) rangeSign, (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING))
                return !contains;
            return contains;
        }

        // An including BETWEEN defers to the base class. Otherwise only a form that
        // isRangeSelection rejects can count, which means an including EQUAL, and then only when
        // its low member is a node.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {162, 225, 127, 1, 169, 107, 162})]
        public override bool isNodeSelection()
        {
            if (global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getOperator(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN) && global::System.Runtime.CompilerServices.RuntimeHelpers.Equals((object) this.getSign(), (object) global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING))
                return base.isNodeSelection();
            if (this.isRangeSelection())
                return false;
            if (this.getLow() != null && this.getLow().getType().isNode())
                return true;
            return false;
        }
    }
    #endregion
}
