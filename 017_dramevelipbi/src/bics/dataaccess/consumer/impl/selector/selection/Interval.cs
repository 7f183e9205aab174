/*
 * Represents a selection interval: the low and high bounds are held by a provider-side interval
 * (providerComponent), and each read maps them back to consumer members through
 * infoObject.getMember. createInterval builds an instance through the session's object factory and
 * then calls setupInterval, which must run before any getter or setter because they all cast
 * providerComponent. Setters write through to the provider interval and raise STATE_CHANGED.
 * Membership tests compare bound names or presentation values as strings. Input methods convert to
 * and from a selection-option line with sign INCLUDING and operator BT, and DOM state is handled
 * by session-scoped serializer and parser services.
 */
#pragma warning disable 108, 114
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
	public class Interval : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Component, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IIntervalBase, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, global::dramevel.ip.bi.@base.application.@base.IInputEnabled, global::dramevel.ip.bi.@base.service.xml.IStateSerializer, global::dramevel.ip.bi.@base.service.xml.IStateDomReader, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter, IComponentBase, global::dramevel.ip.bi.@base.@event.IEventSourceBase, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.@event.IEventListener
	{
		/// <summary>
		/// Reads the provider's low bound on each call and maps it through infoObject.getMember, so
		/// nothing is cached and the result follows any later setLow. It returns null when the
		/// provider has no low bound.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getLow()
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval providerInterval = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent;
			if (providerInterval.getLow() == null)
			{
				return null;
			}
			return infoObject.getMember(providerInterval.getLow());
		}

		/// <summary>
		/// Mirrors getLow for the upper bound: null when the provider has no high bound, otherwise
		/// the consumer member that infoObject.getMember maps it to.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getHigh()
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval providerInterval = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent;
			if (providerInterval.getHigh() == null)
			{
				return null;
			}
			return infoObject.getMember(providerInterval.getHigh());
		}

		/// <summary>
		/// Assigns no provider interval or info object; setupInterval, as called from
		/// createInterval, supplies both before the getters can work.
		/// </summary>
		public Interval() : base()
		{
		}

		/// <summary>
		/// The concrete object comes from ObjectFactoryService for the info object's session
		/// anchor, with the Interval class passed through the IKVM type-handle lookup. It is then
		/// wired to the info object and provider interval before it is returned.
		/// </summary>
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IIntervalBase createInterval(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase infoObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval providerComponent)
		{
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = infoObject.getSessionAnchor();
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IIntervalBase interval = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IIntervalBase)global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Interval).TypeHandle));
			interval.setupInterval(infoObject, providerComponent);
			return interval;
		}

		/// <summary>
		/// Base setup with the info object runs first; only after that is the provider interval
		/// stored, which all bound and shift accessors read.
		/// </summary>
		public virtual void setupInterval(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase infoObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval providerComponent)
		{
			base.setupComponent(infoObject);
			this.providerComponent = providerComponent;
		}

		/// <summary>
		/// Decides membership by plain string comparison of the bounds, not by hierarchy or key
		/// order from the provider. A missing bound on either side gives false, and bounds of other
		/// kinds that match neither rule below also give false.
		/// </summary>
		protected internal virtual bool containsMemberComponentTypeSpecific(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = getLow();
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high = getHigh();
			if (low == null || high == null)
			{
				return false;
			}
			// A single-member exit is replaced by the member it wraps. That member can be null, so
			// the null check is repeated below.
			if (low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT)
			{
				low = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit)(object)low).getMember();
			}
			if (high.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT)
			{
				high = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit)(object)high).getMember();
			}
			if (low == null || high == null)
			{
				return false;
			}
			// When both bounds are ordinary members or server-based formulas, only their names are
			// compared, case-sensitively and character by character. For example, with low "A100"
			// and high "A200", member "A150" is inside, while "A300" is not; "10" sorts before
			// "9".
			if (low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
			{
				if (high.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || high.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
				{
					string memberName = member.getName();
					string lowName = low.getName();
					string highName = high.getName();
					if (global::java.lang.String.instancehelper_compareTo(memberName, lowName) >= 0 && global::java.lang.String.instancehelper_compareTo(memberName, highName) <= 0)
					{
						return true;
					}
					return false;
				}
			}
			// The presentation comes from a literal bound, and the low bound wins when both are
			// literals. Without a literal bound the method ends with false.
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = null;
			if (low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
			{
				presentation = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(object)low).getPresentation();
			}
			else
			{
				if (high.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
				{
					presentation = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(object)high).getPresentation();
				}
			}
			if (presentation != null)
			{
				string memberValue = member.getValue(presentation);
				string lowValue = low.getValue(presentation);
				string highValue = high.getValue(presentation);
				// If the member or either bound has no value in that presentation, the member
				// counts as outside.
				if (memberValue == null || lowValue == null || highValue == null)
				{
					return false;
				}
				// Here the comparison ignores case. For example, low "aba", high "ABD" and member
				// "Abc" give compareToIgnoreCase results of at least 0 against low and at most 0
				// against high, so the method returns true.
				if (global::java.lang.String.instancehelper_compareToIgnoreCase(memberValue, lowValue) >= 0 && global::java.lang.String.instancehelper_compareToIgnoreCase(memberValue, highValue) <= 0)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Any event from another source is rebroadcast as a STATE_CHANGED of this interval. Events
		/// whose source is this interval itself are skipped, so the component does not answer its
		/// own notification.
		/// </summary>
		public override void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (!object.ReferenceEquals(@event.getSourceObject(), this))
			{
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		/// <summary>
		/// A virtual query-view member is not stored. Instead, the component is flagged to be
		/// ignored, the provider interval keeps its old low, and no event is raised. Any other
		/// member is converted with getProviderMember before it is written, and STATE_CHANGED
		/// follows.
		/// </summary>
		public virtual void setLow(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member)
		{
			if (member is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual)
			{
				setShouldIgnoreComponent(true);
			}
			else
			{
				((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent).setLow(getProviderMember(member));
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		/// <summary>
		/// The shift is written and the event raised only when the value differs, so setting the
		/// same shift twice produces at most one STATE_CHANGED.
		/// </summary>
		public virtual void setLowShift(int shift)
		{
			if (getLowShift() != shift)
			{
				((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent).setLowShift(shift);
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL;
		}

		/// <summary>
		/// Applies the same rule as setLow to the upper bound: a virtual query-view member only
		/// marks the component ignored, and any other member is written through with an event.
		/// </summary>
		public virtual void setHigh(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member)
		{
			if (member is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual)
			{
				setShouldIgnoreComponent(true);
			}
			else
			{
				((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent).setHigh(getProviderMember(member));
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		/// <summary>
		/// Like setLowShift, this writes through and raises STATE_CHANGED only when the new shift
		/// differs from the current one.
		/// </summary>
		public virtual void setHighShift(int shift)
		{
			if (getHighShift() != shift)
			{
				((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent).setHighShift(shift);
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		/// <summary>
		/// Both shift getters read the provider interval directly, so they reflect any shift the
		/// provider already holds.
		/// </summary>
		public virtual int getLowShift()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent).getLowShift();
		}

		public virtual int getHighShift()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)providerComponent).getHighShift();
		}

		/// <summary>
		/// True only when the info object is not compound, both bounds are the very same member
		/// instance (a reference check, so two equal-named objects do not qualify), both shifts
		/// match, and isSingleMember accepts the low bound. A null low bound always gives false.
		/// </summary>
		public override bool isSingleMemberSelection(bool allowNode)
		{
			if (getLow() == null)
			{
				return false;
			}
			if (!infoObject.isCompound() && object.ReferenceEquals(getLow(), getHigh()) && getLowShift() == getHighShift() && isSingleMember(getLow(), allowNode))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Passes allowNode as true to the test. It returns the low bound, unwrapping a
		/// single-member exit, only when that bound belongs to this component's info object. In
		/// every other case it throws UnsupportedOperationException, so callers need to check
		/// isSingleMemberSelection first.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getSingleMember()
		{
			if (isSingleMemberSelection(true))
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = getLow();
				if (low != null && object.ReferenceEquals(low.getInfoObject(), getInfoObject()))
				{
					if (low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT)
					{
						return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit)(object)low).getMember();
					}
					return low;
				}
			}
			throw new global::java.lang.UnsupportedOperationException();
		}

		/// <summary>
		/// Writes nothing itself: the session's IStateDomSerializer writes this interval into the
		/// DOM writer using the given mode.
		/// </summary>
		public override void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer serializer = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			serializer.serializeInterval(this, domWriter, mode);
		}

		/// <summary>
		/// This overload and the next one fill in defaults: no read-ahead selection, and values
		/// that do not exist are not allowed.
		/// </summary>
		public override bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			return readStateFromDom(domReader, defaultState, null);
		}

		public override bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList readAheadSelection)
		{
			return readStateFromDom(domReader, defaultState, readAheadSelection, false);
		}

		public override bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList readAheadSelection, bool allowNotExistingValues)
		{
			// Parsing is handed to the session's IStateDomParser, and its boolean result is
			// returned unchanged.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
			return parser.parseInterval(this, domReader, defaultState, readAheadSelection, allowNotExistingValues);
		}

		/// <summary>
		/// Copies without allowing values that do not exist, so an unknown bound makes the copy
		/// return false.
		/// </summary>
		public override bool copyContent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
		{
			return copyContent(component, false);
		}

		public override bool copyContent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component, bool allowNotExistingValues)
		{
			if (base.copyContent(component, allowNotExistingValues))
			{
				// The other interval's low bound is looked up as a member of this info object.
				// When it is not found and allowNotExistingValues is set, a presentation literal
				// is built with the other bound's name as its KEY value. Otherwise the copy stops
				// with false.
				object member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)infoObject).getMember(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)component).getLow());
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember;
				if (member == null)
				{
					if (allowNotExistingValues)
					{
						literalMember = infoObject.createPresentationLiteralMember();
						literalMember.setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)component).getLow().getName());
						member = literalMember;
					}
					else
					{
						return false;
					}
				}
				// Bound and shift are set one after the other, and each setter may raise
				// STATE_CHANGED, so a full copy can fire up to four events.
				setLow((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)member);
				setLowShift(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)component).getLowShift());
				// The high bound is resolved the same way. If it fails without
				// allowNotExistingValues, the method returns false after the new low bound and low
				// shift have already been applied.
				member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)infoObject).getMember(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)component).getHigh());
				if (member == null)
				{
					if (allowNotExistingValues)
					{
						literalMember = infoObject.createPresentationLiteralMember();
						literalMember.setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)component).getHigh().getName());
						member = literalMember;
					}
					else
					{
						return false;
					}
				}
				setHigh((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)member);
				setHighShift(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)component).getHighShift());
			}
			return true;
		}

		/// <summary>
		/// Builds "low[shift] - high[shift]" text. For a compound info object, ordinary and formula
		/// members use their DISPLAY_KEY_NOT_COMPOUND value, and every other case uses the member's
		/// own display string. If either bound is missing, the result is an empty string.
		/// </summary>
		public override string getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, bool omitAttributes)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = getLow();
			if (member == null)
			{
				return "";
			}
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType = member.getType();
			string displayString;
			if (infoObject.isCompound() && (memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA))
			{
				displayString = member.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
			}
			else
			{
				displayString = member.getDisplayString(presentationType, omitAttributes);
			}
			displayString = adjustDisplayString(displayString, member);
			// A non-zero shift is appended with its sign. For example, low text "2020" with shift
			// 1 and high text "2022" with shift -2 become "2020+1 - 2022-2", before any change
			// made by adjustDisplayString.
			int shift = getLowShift();
			if (shift > 0)
				displayString = global::java.lang.String.valueOf(displayString) + "+" + shift;
			if (shift < 0)
				displayString = global::java.lang.String.valueOf(displayString) + "-" + (-shift);
			displayString = global::java.lang.String.valueOf(displayString) + " - ";

			member = getHigh();
			// A missing high bound discards the low part that was already built and returns an
			// empty string.
			if (member == null)
			{
				return "";
			}
			memberType = member.getType();
			if (infoObject.isCompound() && (memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA))
			{
				displayString = global::java.lang.String.valueOf(displayString) + member.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
			}
			else
			{
				displayString = global::java.lang.String.valueOf(displayString) + member.getDisplayString(presentationType, omitAttributes);
			}
			// This second adjustDisplayString call receives the whole accumulated text, which
			// includes the low part and the separator, not just the high bound's text.
			displayString = adjustDisplayString(displayString, member);
			shift = getHighShift();
			if (shift > 0)
				displayString = global::java.lang.String.valueOf(displayString) + "+" + shift;
			if (shift < 0)
				displayString = global::java.lang.String.valueOf(displayString) + "-" + (-shift);
			return displayString;
		}

		/// <summary>
		/// Only a non-compound info object whose bounds are the same instance counts as a
		/// non-range. Shifts are not checked here, and two null bounds also count as the same
		/// instance.
		/// </summary>
		public override bool isRangeSelection()
		{
			if (object.ReferenceEquals(getLow(), getHigh()) && !infoObject.isCompound())
			{
				return false;
			}
			return true;
		}

		public override bool isNodeSelection()
		{
			return false;
		}

		/// <summary>
		/// Ignores allowNodes and delegates to the argument-free isSingleMemberSelection.
		/// </summary>
		public override bool isOnlySingleMembersSelection(bool allowNodes)
		{
			return isSingleMemberSelection();
		}

		/// <summary>
		/// Returns a one-element fixed-size list. Like getSingleMember, it throws when the interval
		/// is not a single-member selection.
		/// </summary>
		public override global::java.util.List getSingleMembers()
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember singleMember = getSingleMember();
			return global::java.util.Arrays.asList(new object[] { singleMember });
		}

		/// <summary>
		/// Each bound that is a literal is resolved against the members list and replaced only if
		/// the result is no longer a literal. The high bound is still tried when the low bound
		/// fails. The result is false if either literal stayed unresolved, and true when neither
		/// bound is a literal.
		/// </summary>
		public override bool resolveLiterals(global::java.util.List members)
		{
			bool resolved = true;
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = getLow();
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember resolvedMember;
			if (member != null && member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
			{
				resolvedMember = getMemberFromLiteral((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(object)member, members);
				if (resolvedMember.getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
				{
					setLow(resolvedMember);
				}
				else
				{
					resolved = false;
				}
			}
			member = getHigh();
			if (member != null && member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
			{
				resolvedMember = getMemberFromLiteral((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(object)member, members);
				if (resolvedMember.getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
				{
					setHigh(resolvedMember);
				}
				else
				{
					resolved = false;
				}
			}
			return resolved;
		}

		/// <summary>
		/// Produces an INCLUDING BT line from the two bounds. Message collecting is switched off
		/// for the duration and switched back on in the finally block, so every early return
		/// restores it. The method returns null when a bound is missing, shifted, or of a type with
		/// no text.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine getInputSelOptLine()
		{
			((global::dramevel.ip.bi.@base.application.message.IMessageProducer)(object)infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
			try
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = getLow();
				if (low == null || getLowShift() != 0)
				{
					return null;
				}
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high = getHigh();
				if (high == null || getHighShift() != 0)
				{
					return null;
				}
				string lowText = null;
				// An ordinary or formula member gives its display key, using the not-compound
				// variant when the member's own info object is compound. A literal gives its raw
				// text, and any other type leaves the text null.
				if (low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
				{
					if (low.getInfoObject().isCompound())
					{
						lowText = low.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
					}
					else
					{
						lowText = low.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
					}
				}
				else
				{
					if (low.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
					{
						lowText = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(object)low).getText();
					}
				}
				if (lowText == null)
				{
					return null;
				}
				string highText = null;
				if (high.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || high.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
				{
					if (high.getInfoObject().isCompound())
					{
						highText = high.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
					}
					else
					{
						highText = high.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
					}
				}
				else
				{
					if (high.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
					{
						highText = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(object)high).getText();
					}
				}
				if (highText == null)
				{
					return null;
				}
				// The builder comes from the session factory and receives the two texts, for
				// example "A" and "C", as the BT low and high values.
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder builder = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder)global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder.FACTORY.instantiateObject(getSessionAnchor());
				return builder.createSelOptLine(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT, lowText, highText);
			}
			finally
			{
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)(object)infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
			}
		}

		/// <summary>
		/// Accepts only INCLUDING with BT and otherwise returns false without changing anything.
		/// Values are looked up in the display-key presentation that matches the info object's
		/// compoundness, and unknown text becomes a presentation literal holding that text.
		/// </summary>
		public override bool setInput(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine)
		{
			if (selOptLine.getSign() != global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING || selOptLine.getOperator() != global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT)
			{
				return false;
			}
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
			if (infoObject.isCompound())
			{
				presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND;
			}
			else
			{
				presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
			}
			object lowMember = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), presentation);
			if (lowMember == null)
			{
				lowMember = infoObject.createPresentationLiteralMember();
				((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)lowMember).setValue(presentation, selOptLine.getLow());
			}
			object highMember;
			// An empty or null high value reuses the low member object itself. For a non-compound
			// info object, that makes isRangeSelection false and lets isSingleMemberSelection
			// succeed.
			if (selOptLine.getHigh() == null || global::java.lang.String.instancehelper_length(selOptLine.getHigh()) == 0)
			{
				highMember = lowMember;
			}
			else
			{
				highMember = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getHigh(), presentation);
				if (highMember == null)
				{
					highMember = infoObject.createPresentationLiteralMember();
					((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)highMember).setValue(presentation, selOptLine.getHigh());
				}
			}
			// Both shifts are reset to 0, because the input line carries no shift. Each setter may
			// raise its own STATE_CHANGED.
			setLow((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)lowMember);
			setLowShift(0);
			setHigh((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)highMember);
			setHighShift(0);
			return true;
		}

		/// <summary>
		/// Checks only the sign and operator. The low and high values are not looked up here;
		/// setInput resolves them.
		/// </summary>
		public override bool validateInput(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine)
		{
			if (selOptLine.getSign() != global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING || selOptLine.getOperator() != global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adds two presentation literals, low then high, to the read-ahead list in the same
		/// presentation that setInput uses. Unlike setInput, the high literal is added even when
		/// the high value is empty or null.
		/// </summary>
		public override void prepareSetInput(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList readAheadSelections)
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
			if (infoObject.isCompound())
			{
				presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND;
			}
			else
			{
				presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember = getInfoObject().createPresentationLiteralMember();
			literalMember.setValue(presentation, selOptLine.getLow());
			readAheadSelections.addMember(literalMember);
			literalMember = getInfoObject().createPresentationLiteralMember();
			literalMember.setValue(presentation, selOptLine.getHigh());
			readAheadSelections.addMember(literalMember);
		}

		/// <summary>
		/// Checks run in a fixed order, and the first failure returns false, with an error message
		/// added only when raiseMessages is set. A missing high bound is first filled with the low
		/// bound through setHigh, and that change stays even if a later check fails.
		/// </summary>
		public override bool validate(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities capabilities, bool raiseMessages, bool autoCorrect)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = getLow();
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high = getHigh();
			if (low == null)
			{
				if (raiseMessages)
				{
					((global::dramevel.ip.bi.@base.application.message.IMessageProducer)getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, getClass(), "Incomplete", new object[] { infoObject.getText() });
				}
				return false;
			}
			if (high == null)
			{
				setHigh(low);
				high = low;
			}
			// The interval is rejected only when the capabilities support neither intervals nor
			// ranges.
			if (!capabilities.supportsInterval() && !capabilities.supportsRange())
			{
				if (raiseMessages)
				{
					((global::dramevel.ip.bi.@base.application.message.IMessageProducer)getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, getClass(), "NoIntervalls", new object[] { infoObject.getText() });
				}
				return false;
			}
			// Node members are not allowed as either bound. Once all local checks pass, the
			// provider-side validation decides the result.
			if (low.getType().isNode() || high.getType().isNode())
			{
				if (raiseMessages)
				{
					((global::dramevel.ip.bi.@base.application.message.IMessageProducer)getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, getClass(), "NoNodesInRanges", new object[] { infoObject.getText() });
				}
				return false;
			}
			return providerValidate(raiseMessages);
		}

		/// <summary>
		/// Against a single member, equality needs a non-compound info object, identical low and
		/// high instances, both shifts equal to the single member's shift, and low.Equals on the
		/// single member's value. With both bounds null, the result is true only when the single
		/// member also holds null.
		/// </summary>
		protected internal override bool equals(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent other)
		{
			if (other.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember singleMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)(object)other;
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = getLow();
				if (low != null)
				{
					if (!infoObject.isCompound() && object.ReferenceEquals(low, getHigh()) && getLowShift() == getHighShift() && getLowShift() == singleMember.getShift())
					{
						return low.Equals(singleMember.get());
					}
				}
				else if (getHigh() == null)
				{
					return object.ReferenceEquals(low, singleMember.get());
				}
				return false;
			}
			// Against another interval, the low bound and low shift are compared first, then the
			// high bound and high shift. When both low bounds are null, the high bounds are not
			// compared. When both high bounds are null, the high shifts are not compared.
			if (other.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember low = getLow();
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember high = getHigh();
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval otherInterval = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)other;
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember otherLow = otherInterval.getLow();
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember otherHigh = otherInterval.getHigh();
				bool isEqual = true;
				if (low == null && otherLow != null)
				{
					isEqual = false;
				}
				else if (low != null)
				{
					isEqual = low.Equals(otherLow) && getLowShift() == otherInterval.getLowShift();
					if (isEqual)
					{
						if (high == null && otherHigh != null)
						{
							isEqual = false;
						}
						else if (high != null)
						{
							isEqual = high.Equals(otherHigh) && getHighShift() == otherInterval.getHighShift();
						}
					}
				}
				return isEqual;
			}
			// For any other component type, the comparison is handed to the other component's
			// equals with this interval as the argument.
			return other.equals(this);
		}

		/// <summary>
		/// Always reports 0 as the minimum level, regardless of the bounds.
		/// </summary>
		public override int getMinimumLevel()
		{
			return 0;
		}
	}
}
