/*
 * Models a design-time selection of one interval on an info object, stored as low and high members
 * on a provider range. Each getter fetches the provider member and turns it into a design-time
 * member through infoObject.getMember; each setter stores the provider object of the member passed
 * in. The interval goes out as an including BT selection-option line through getInputSelOptLine.
 * It comes back in through setInput, which accepts only that kind of line. prepareSetInput adds
 * the line's two bounds to a read-ahead list as literal members.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection
{
    public class DtInterval : DtComponent, IDtInterval, IDtComponent, dramevel.ip.bi.@base.application.@base.impl.IDestructible
    {
        /// <summary>
        /// The range is handed to the base constructor, and every accessor below casts
        /// providerComponent back to IProviderDtRange, so the interval's bounds live only in that
        /// provider object.
        /// </summary>
        public DtInterval(IDtInfoObjectInternal infoObject, IProviderDtRange providerRange) : base(infoObject, providerRange)
        {
        }

        /// <summary>
        /// Counts as a single member only when the info object is not compound, both bounds are the
        /// same object reference and isSingleMember accepts that member under allowNode; an unset
        /// low always gives false.
        /// </summary>
        public override bool isSingleMemberSelection(bool allowNode)
        {
            if (getLow() == null)
            {
                return false;
            }
            if (!infoObject.isCompound() && getLow() == getHigh() && isSingleMember(getLow(), allowNode))
            {
                return true;
            }
            return false;
        }

        public virtual IDtInfoObjectMember getLow()
        {
            if (((IProviderDtRange)providerComponent).getLow() == null)
            {
                return null;
            }
            return infoObject.getMember(((IProviderDtRange)providerComponent).getLow());
        }

        /// <summary>
        /// Calls isSingleMemberSelection with nodes allowed, then also requires the low member to
        /// belong to this component's own info object; any other case throws
        /// UnsupportedOperationException.
        /// </summary>
        public override IDtInfoObjectMember getSingleMember()
        {
            if (isSingleMemberSelection(true))
            {
                IDtInfoObjectMember low = getLow();
                if (low != null && low.getInfoObject() == getInfoObject())
                {
                    return low;
                }
            }
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        /// <summary>
        /// Mirrors getLow: a null provider bound gives null, otherwise the provider member is
        /// resolved through the info object.
        /// </summary>
        public virtual IDtInfoObjectMember getHigh()
        {
            if (((IProviderDtRange)providerComponent).getHigh() == null)
            {
                return null;
            }
            return infoObject.getMember(((IProviderDtRange)providerComponent).getHigh());
        }

        /// <summary>
        /// A non-null member must be a DtInfoObjectMember, or the cast throws; passing null clears
        /// the bound on the provider range.
        /// </summary>
        public virtual void setLow(IDtInfoObjectMember member)
        {
            if (member != null)
            {
                ((IProviderDtRange)providerComponent).setLow((IProviderDtInfoObjectMember)((DtInfoObjectMember)member).getProviderObject());
                return;
            }
            ((IProviderDtRange)providerComponent).setLow(null);
        }

        public virtual void setHigh(IDtInfoObjectMember member)
        {
            if (member != null)
            {
                ((IProviderDtRange)providerComponent).setHigh((IProviderDtInfoObjectMember)((DtInfoObjectMember)member).getProviderObject());
                return;
            }
            ((IProviderDtRange)providerComponent).setHigh(null);
        }

        /// <summary>
        /// Wraps getSingleMember in a one-element list, so it throws in exactly the cases where
        /// that method throws.
        /// </summary>
        public override List getSingleMembers()
        {
            return Arrays.asList(new IDtInfoObjectMember[]
			{
				getSingleMember()
			});
        }

        /// <summary>
        /// allowNodes is ignored here; the result comes from the parameterless overload.
        /// </summary>
        public override bool isOnlySingleMembersSelection(bool allowNodes)
        {
            return isSingleMemberSelection();
        }

        /// <summary>
        /// Builds "low - high", e.g. bounds shown as 100 and 200 give "100 - 200"; if either bound
        /// is missing the whole result is "", not a half-built string.
        /// </summary>
        public override string getDisplayString(bool omitAttributes)
        {
            IDtInfoObjectMember low = getLow();
            if (low == null)
            {
                return "";
            }
            string displayString;
            // For a compound info object, plain and server-based formula members use the key
            // without the compounding prefix; other member types fall back to their own display
            // string.
            if (infoObject.isCompound() && (low.getType() == MemberType.MEMBER || low.getType() == MemberType.SERVER_BASED_FORMULA))
            {
                displayString = low.getValue(Presentation.DISPLAY_KEY_NOT_COMPOUND);
            }
            else
            {
                displayString = low.getDisplayString(omitAttributes);
            }
            displayString = new StringBuilder(java.lang.String.valueOf(displayString)).append(" - ").ToString();
            // The variable low is reused to hold the high bound from here on.
            low = getHigh();
            if (low == null)
            {
                return "";
            }
            if (infoObject.isCompound() && (low.getType() == MemberType.MEMBER || low.getType() == MemberType.SERVER_BASED_FORMULA))
            {
                displayString = new StringBuilder(java.lang.String.valueOf(displayString)).append(low.getValue(Presentation.DISPLAY_KEY_NOT_COMPOUND)).ToString();
            }
            else
            {
                displayString = new StringBuilder(java.lang.String.valueOf(displayString)).append(low.getDisplayString(omitAttributes)).ToString();
            }
            return displayString;
        }

        /// <summary>
        /// Message collecting is switched off for the whole method, and the finally block switches
        /// it back on even on the early null returns.
        /// </summary>
        protected internal override ISelOptLine getInputSelOptLine()
        {
            ((dramevel.ip.bi.@base.application.message.IMessageProducer)infoObject.getApplication().getMessageManager()).deactivateMessageCollecting();
            try
            {
                IDtInfoObjectMember low = getLow();
                if (low == null)
                {
                    return null;
                }
                IDtInfoObjectMember high = getHigh();
                if (high == null)
                {
                    return null;
                }
                string lowValue = null;
                // Plain and server-based formula members supply a key value, compound or not, and
                // literal members supply their raw text; any other member type leaves the value
                // null, so no line is produced.
                if (low.getType() == MemberType.MEMBER || low.getType() == MemberType.SERVER_BASED_FORMULA)
                {
                    if (low.getInfoObject().isCompound())
                    {
                        lowValue = low.getValue(Presentation.DISPLAY_KEY_NOT_COMPOUND);
                    }
                    else
                    {
                        lowValue = low.getValue(Presentation.DISPLAY_KEY);
                    }
                }
                else if (low.getType() == MemberType.LITERAL_MEMBER)
                {
                    lowValue = ((IDtLiteralMember)low).getText();
                }
                if (lowValue == null)
                {
                    return null;
                }
                string highValue = null;
                if (high.getType() == MemberType.MEMBER || high.getType() == MemberType.SERVER_BASED_FORMULA)
                {
                    if (high.getInfoObject().isCompound())
                    {
                        highValue = high.getValue(Presentation.DISPLAY_KEY_NOT_COMPOUND);
                    }
                    else
                    {
                        highValue = high.getValue(Presentation.DISPLAY_KEY);
                    }
                }
                else if (high.getType() == MemberType.LITERAL_MEMBER)
                {
                    highValue = ((IDtLiteralMember)high).getText();
                }
                if (highValue == null)
                {
                    return null;
                }
                // The builder comes from the factory bound to the application's session anchor;
                // the line always uses the INCLUDING sign and the BT operator with the two values
                // in low-then-high order.
                ISelOptLineBuilder iSelOptLineBuilder = (ISelOptLineBuilder)ISelOptLineBuilder.FACTORY.instantiateObject(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)infoObject.getApplication()).getSessionAnchor());
                return iSelOptLineBuilder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.BT, lowValue, highValue);
            }
            finally
            {
                ((dramevel.ip.bi.@base.application.message.IMessageProducer)infoObject.getApplication().getMessageManager()).activateMessageCollecting();
            }
        }

        /// <summary>
        /// Adds two literal members to the read-ahead list, low first and then high, each holding
        /// the raw text under the same key choice as setInput. They are added without any lookup of
        /// an existing member.
        /// </summary>
        protected internal override void prepareSetInput(ISelOptLine selOptLine, IDtComponentList readAheadSelections)
        {
            Presentation key;
            if (infoObject.isCompound())
            {
                key = Presentation.DISPLAY_KEY_NOT_COMPOUND;
            }
            else
            {
                key = Presentation.DISPLAY_KEY;
            }
            IDtLiteralMember infoObjectMemberInternal = getInfoObject().createPresentationLiteralMember();
            infoObjectMemberInternal.setValue(key, selOptLine.getLow());
            readAheadSelections.addMember(infoObjectMemberInternal);
            infoObjectMemberInternal = getInfoObject().createPresentationLiteralMember();
            infoObjectMemberInternal.setValue(key, selOptLine.getHigh());
            readAheadSelections.addMember(infoObjectMemberInternal);
        }

        protected internal override bool setInput(ISelOptLine selOptLine)
        {
            // Any line other than INCLUDING BT is rejected with false, and the current bounds are
            // left as they are.
            if (selOptLine.getSign() != SelOptSign.INCLUDING || selOptLine.getOperator() != SelOptOperator.BT)
            {
                return false;
            }
            Presentation key;
            if (infoObject.isCompound())
            {
                key = Presentation.DISPLAY_KEY_NOT_COMPOUND;
            }
            else
            {
                key = Presentation.DISPLAY_KEY;
            }
            // Looks up a real member by the low text; when none is found, a presentation literal
            // member holding that text stands in for it.
            IDtInfoObjectMember infoObjectMember = ((IDtInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), key);
            if (infoObjectMember == null)
            {
                infoObjectMember = infoObject.createPresentationLiteralMember();
                ((IDtLiteralMember)infoObjectMember).setValue(key, selOptLine.getLow());
            }
            IDtInfoObjectMember infoObjectMember2;
            // A null or empty high value makes the high bound the same object as the low bound, so
            // the interval has both ends on one member.
            if (selOptLine.getHigh() == null || selOptLine.getHigh().Length == 0)
            {
                infoObjectMember2 = infoObjectMember;
            }
            else
            {
                infoObjectMember2 = ((IDtInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getHigh(), key);
                if (infoObjectMember2 == null)
                {
                    infoObjectMember2 = infoObject.createPresentationLiteralMember();
                    ((IDtLiteralMember)infoObjectMember2).setValue(key, selOptLine.getHigh());
                }
            }
            // Both bounds are written only after both members have been resolved, so a call that
            // returns true always sets low and high together.
            setLow(infoObjectMember);
            setHigh(infoObjectMember2);
            return true;
        }

        /// <summary>
        /// Explicit implementation of IDtComponent.getInfoObject that just forwards to the base
        /// class method.
        /// </summary>
        IDtInfoObject IDtComponent.getInfoObject()
        {
            return base.getInfoObject();
        }
    }
}
