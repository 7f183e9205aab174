/*
 * Represents one design-time range selection (sign, operator, low and optionally high member) and
 * converts it to and from a select-option line. Sign and operator are read and written through the
 * provider range component, while low and high come from the inherited interval logic.
 * getInputSelOptLine turns the current range into a line through a session-bound builder. setInput
 * maps a line back onto the range, either by resolving or creating members for its keys or, for
 * node lines, by resolving a hierarchy node. prepareSetInput separately turns a line's low and
 * high keys into literal members added to a read-ahead list.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.@base.impl;
using RangeSign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign;
using RangeOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator;
using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection
{
    /// <summary>
    /// Sign and operator are not held in fields here; every accessor casts providerComponent to
    /// IProviderDtRange, so that component must hold a provider range such as the one passed to the
    /// constructor.
    /// </summary>
    public class DtRange : DtInterval, IDtRange, IDtInterval, IDtComponent, IDestructible
    {
        public DtRange(IDtInfoObjectInternal infoObject, IProviderDtRange providerRange)
            : base(infoObject, providerRange)
        {
        }

        public virtual RangeSign getSign()
        {
            return ((IProviderDtRange)providerComponent).getSign();
        }

        public virtual RangeOperator getOperator()
        {
            return ((IProviderDtRange)providerComponent).getOperator();
        }

        public virtual void setOperator(RangeOperator @operator)
        {
            ((IProviderDtRange)providerComponent).setOperator(@operator);
        }

        public virtual void setSign(RangeSign sign)
        {
            ((IProviderDtRange)providerComponent).setSign(sign);
        }

        public override ComponentType getType()
        {
            return ComponentType.RANGE;
        }

        /// <summary>
        /// Only an including range can select a single member: EXCLUDING always yields false,
        /// BETWEEN defers to the interval check, EQUAL checks the low member alone, and every other
        /// operator yields false.
        /// </summary>
        public override bool isSingleMemberSelection(bool allowNode)
        {
            var nodeAllowed = allowNode;
            if (getSign() == RangeSign.EXCLUDING)
            {
                return false;
            }
            var operator_ = getOperator();
            if (operator_ == RangeOperator.BETWEEN)
            {
                return base.isSingleMemberSelection(nodeAllowed);
            }
            if (operator_ != RangeOperator.EQUAL)
            {
                return false;
            }
            // For EQUAL only the low member matters, so an including range "EQUAL 1000" is a
            // single selection exactly when isSingleMember accepts member 1000 with the given node
            // flag.
            var low = getLow();
            return isSingleMember(low, nodeAllowed);
        }

        /// <summary>
        /// Returns null instead of a partial line when the low member is missing, the high member
        /// is missing for BETWEEN or NOT_BETWEEN, a value cannot be read, or the operator has no
        /// select-option equivalent. Message collecting is switched off for the conversion and
        /// switched back on in finally, so it is restored on every early return or exception.
        /// </summary>
        protected internal override ISelOptLine getInputSelOptLine()
        {
            ((IMessageProducer)infoObject.getApplication().getMessageManager()).deactivateMessageCollecting();
            try
            {
                RangeOperator operator_ = getOperator();
                IDtInfoObjectMember low = getLow();
                if (low == null)
                {
                    return null;
                }
                IDtInfoObjectMember high = null;
                if (getOperator() == RangeOperator.BETWEEN || getOperator() == RangeOperator.NOT_BETWEEN)
                {
                    high = getHigh();
                    if (high == null)
                    {
                        return null;
                    }
                }
                Presentation presentation;
                // A compound info object uses the key without its compound part for every operator
                // except EQUAL; setInput applies the same rule, so keys written here are read back
                // with the same presentation.
                if (infoObject.isCompound() && operator_ != RangeOperator.EQUAL)
                {
                    presentation = Presentation.DISPLAY_KEY_NOT_COMPOUND;
                }
                else
                {
                    presentation = Presentation.DISPLAY_KEY;
                }
                bool isNode = false;
                string lowValue = null;
                string highValue = null;
                // A single member gives its key in the chosen presentation and a literal gives its
                // raw text. A node gives its display key as low and its node type name (the
                // alternative name when one exists) as high, so the high slot carries the node
                // type. Any other member type leaves lowValue null and the method returns null.
                if (low.getType().isSingleMember())
                {
                    lowValue = low.getValue(presentation);
                }
                else if (low.getType() == MemberType.LITERAL_MEMBER)
                {
                    lowValue = ((IDtLiteralMember)low).getText();
                }
                else if (low.getType().isNode())
                {
                    var dtNode = (IDtNode)low;
                    var nodeType = dtNode.getNodeType();
                    lowValue = dtNode.getValue(Presentation.DISPLAY_KEY);
                    highValue = ((!nodeType.hasAlternativeName()) ? nodeType.getName() : nodeType.getAlternativeName());
                    isNode = true;
                }
                if (lowValue == null)
                {
                    return null;
                }
                // A node already filled highValue with its type name, so the high member is read
                // only for non-node ranges that have one.
                if (!isNode && high != null)
                {
                    if (high.getType().isSingleMember())
                    {
                        highValue = high.getValue(presentation);
                    }
                    else if (high.getType() == MemberType.LITERAL_MEMBER)
                    {
                        highValue = ((IDtLiteralMember)high).getText();
                    }
                    // A high member that is neither a single member nor a literal leaves highValue
                    // null, which discards the whole line.
                    if (highValue == null)
                    {
                        return null;
                    }
                }
                SelOptOperator selOptOperator = null;
                if (operator_ == RangeOperator.EQUAL)
                {
                    selOptOperator = SelOptOperator.EQ;
                }
                else if (operator_ == RangeOperator.BETWEEN)
                {
                    selOptOperator = SelOptOperator.BT;
                }
                else if (operator_ == RangeOperator.CONTAINS_PATTERN)
                {
                    selOptOperator = SelOptOperator.CP;
                }
                else if (operator_ == RangeOperator.LESS_EQUAL)
                {
                    selOptOperator = SelOptOperator.LE;
                }
                else if (operator_ == RangeOperator.LESS_THAN)
                {
                    selOptOperator = SelOptOperator.LT;
                }
                else if (operator_ == RangeOperator.GREATER_THAN)
                {
                    selOptOperator = SelOptOperator.GT;
                }
                else if (operator_ == RangeOperator.GREATER_EQUAL)
                {
                    selOptOperator = SelOptOperator.GE;
                }
                else if (operator_ == RangeOperator.NOT_EQUAL)
                {
                    selOptOperator = SelOptOperator.NE;
                }
                else if (operator_ == RangeOperator.NOT_BETWEEN)
                {
                    selOptOperator = SelOptOperator.NB;
                }
                else if (operator_ == RangeOperator.NOT_CONTAINS_PATTERN)
                {
                    selOptOperator = SelOptOperator.NP;
                }
                // Operators without an entry in the chain above end here with null.
                if (selOptOperator == null)
                {
                    return null;
                }
                // The node override runs after the operator mapping, so a node under an unmapped
                // operator still returns null, while any mapped operator becomes ND.
                if (isNode)
                {
                    selOptOperator = SelOptOperator.ND;
                }
                SelOptSign selOptSign;
                if (getSign() == RangeSign.EXCLUDING)
                {
                    selOptSign = SelOptSign.EXCLUDING;
                }
                else
                {
                    selOptSign = SelOptSign.INCLUDING;
                }
                // The builder is instantiated per call through its factory, bound to the session
                // anchor of the info object's application.
                ISelOptLineBuilder builder = (ISelOptLineBuilder)ISelOptLineBuilder.FACTORY.instantiateObject(((ISessionBoundObject)infoObject.getApplication()).getSessionAnchor());
                return builder.createSelOptLine(selOptSign, selOptOperator, lowValue, highValue);
            }
            finally
            {
                ((IMessageProducer)infoObject.getApplication().getMessageManager()).activateMessageCollecting();
            }
        }

        /// <summary>
        /// Unlike getInputSelOptLine and setInput, the presentation here depends only on whether
        /// the info object is compound, not on the operator. A literal for the low key is always
        /// added; one for the high key is added only for BT.
        /// </summary>
        protected internal override void prepareSetInput(ISelOptLine selOptLine, IDtComponentList readAheadSelections)
        {
            Presentation val;
            if (infoObject.isCompound())
            {
                val = Presentation.DISPLAY_KEY_NOT_COMPOUND;
            }
            else
            {
                val = Presentation.DISPLAY_KEY;
            }
            IDtLiteralMember val2 = getInfoObject().createPresentationLiteralMember();
            val2.setValue(val, selOptLine.getLow());
            readAheadSelections.addMember(val2);
            if (selOptLine.getOperator() == SelOptOperator.BT)
            {
                val2 = ((IDtInfoObject)getInfoObject()).createPresentationLiteralMember();
                val2.setValue(val, selOptLine.getHigh());
                readAheadSelections.addMember(val2);
            }
        }

        /// <summary>
        /// Returns false, leaving the range unchanged, for operators with no mapping below; NE, NB
        /// and NP lines produced by getInputSelOptLine are among them. Returns true once sign,
        /// operator and members are set.
        /// </summary>
        protected internal override bool setInput(ISelOptLine selOptLine)
        {
            RangeOperator val = null;
            SelOptOperator operator_ = selOptLine.getOperator();
            // num acts as a flag: 1 marks an ND line, which takes the hierarchy-node path instead
            // of member lookup.
            int num = 0;
            if (operator_ == SelOptOperator.EQ)
            {
                val = RangeOperator.EQUAL;
            }
            else if (operator_ == SelOptOperator.BT)
            {
                val = RangeOperator.BETWEEN;
            }
            else if (operator_ == SelOptOperator.CP)
            {
                val = RangeOperator.CONTAINS_PATTERN;
            }
            else if (operator_ == SelOptOperator.LE)
            {
                val = RangeOperator.LESS_EQUAL;
            }
            else if (operator_ == SelOptOperator.LT)
            {
                val = RangeOperator.LESS_THAN;
            }
            else if (operator_ == SelOptOperator.GT)
            {
                val = RangeOperator.GREATER_THAN;
            }
            else if (operator_ == SelOptOperator.GE)
            {
                val = RangeOperator.GREATER_EQUAL;
            }
            else if (operator_ == SelOptOperator.ND)
            {
                val = RangeOperator.EQUAL;
                // A node line becomes an EQUAL range whose low member is the node, mirroring how
                // getInputSelOptLine turns a node range into ND.
                num = 1;
            }
            if (val == null)
            {
                return false;
            }
            RangeSign sign = RangeSign.INCLUDING;
            // Any sign other than EXCLUDING is treated as including.
            if (selOptLine.getSign() == SelOptSign.EXCLUDING)
            {
                sign = RangeSign.EXCLUDING;
            }
            if (num == 0)
            {
                Presentation val2;
                if (infoObject.isCompound() && val != RangeOperator.EQUAL)
                {
                    val2 = Presentation.DISPLAY_KEY_NOT_COMPOUND;
                }
                else
                {
                    val2 = Presentation.DISPLAY_KEY;
                }
                // The key is first resolved to an existing member; when none matches, a literal
                // member keeps the raw text, e.g. low "1000" with no matching member becomes a
                // literal with value "1000".
                IDtInfoObjectMember val3 = (IDtInfoObjectMember)((IDtInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), val2);
                if (val3 == null)
                {
                    val3 = infoObject.createPresentationLiteralMember();
                    ((IDtLiteralMember)val3).setValue(val2, selOptLine.getLow());
                }
                // Operator and sign are set before the members; setHigh is called only for
                // BETWEEN, so for other operators the previous high member is left as it was.
                setOperator(val);
                setSign(sign);
                setLow(val3);
                if (val == RangeOperator.BETWEEN)
                {
                    IDtInfoObjectMember val4 = (IDtInfoObjectMember)((IDtInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getHigh(), val2);
                    if (val4 == null)
                    {
                        val4 = infoObject.createPresentationLiteralMember();
                        ((IDtLiteralMember)val4).setValue(val2, selOptLine.getHigh());
                    }
                    setHigh(val4);
                }
            }
            else
            {
                // The inherited lookup resolves the line to a hierarchy node; when it finds none
                // the method returns false before changing operator, sign or low.
                IDtInfoObjectMember val5 = getHierarchyNodeForInput(selOptLine);
                if (val5 != null)
                {
                    setOperator(val);
                    setSign(sign);
                    setLow(val5);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
