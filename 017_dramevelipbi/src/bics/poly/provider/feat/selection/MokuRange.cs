/*
 * Represents a range selection on one drillable info object: a sign, a range operator, and low and
 * high bounding members that together become a provider filter. Callers set the operator, sign and
 * bounds through setters that check operator support or member validity, and each setter raises
 * STATE_CHANGED only when the stored reference actually changes. validate checks the combination
 * against the provider's operator support, the bound presentations and empty or null keys. isValid
 * is the lighter check that newFilter runs before building the filter through MokuFilterFactory.
 * equals, hashCode, requiresUpdate and newDeepCopy let callers compare and duplicate ranges.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection {
	/// <summary>
	/// Bounds may be null: high is optional for most operators, while validate requires low. The
	/// low and high shift accessors are fixed at zero.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange" })]
	public class MokuRange : dramevel.ip.bi.bics.poly.provider.feat.selection.AbstractMokuComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent {
		// Starts as INCLUDING in both constructors; EXCLUDING makes isExclude true and is passed
		// to the filter as its exclude flag.
		protected internal dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign sign;
		// Answers which operators the provider accepts for each member value type and which
		// operators accept null members; it is built from the query view's selection capabilities
		// and shared with copies.
		protected internal dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRangeOperatorSupport mokuRangeOperatorSupport;
		// Stays null until setOperator is called; its value decides which of validate's checks
		// run.
		protected internal dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator;
		// Lower bound, which is also the only bound used by EQUAL and by the pattern operators.
		protected internal dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember low;
		// Upper bound; validate requires it only for BETWEEN and NOT_BETWEEN.
		protected internal dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember high;

		// Reads the selection capabilities from the info object's query view, so the info object
		// and its query view must be available at construction.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRange(dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable infoObject) : 
				base(infoObject)
		{
			sign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING;
			mokuRangeOperatorSupport = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRangeOperatorSupport(infoObject.getQueryView().getStaticCapabilities().getSelectionCapabilities());
		}

		// Used by newDeepCopy: the new range shares the operator support object and the low and
		// high member objects by reference, and the INCLUDING assigned first is overwritten by the
		// other range's sign.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MokuRange(dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange other) : 
				base(other.infoObject)
		{
			sign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING;
			mokuRangeOperatorSupport = other.mokuRangeOperatorSupport;
			sign = other.sign;
			@operator = other.@operator;
			low = other.low;
			high = other.high;
		}

		// Returns false only when both bounds are set and their default selection presentations
		// differ; a range with either bound missing counts as valid here, so validate remains the
		// fuller check.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isValid()
		{
			return getLow() != null && getHigh() != null && (!((java.lang.Object)getLow().getDefaultSelectionPresentation()).Equals(getHigh().getDefaultSelectionPresentation()))?false:true;
		}

		// Variable members become VARIABLE in the filter; every other member type becomes VALUE.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.poly.api.types.PolySelectionType getSelectionType(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType)
		{
			return (object)memberType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.VARIABLE_MEMBER?dramevel.ip.bi.bics.poly.api.types.PolySelectionType.VARIABLE:dramevel.ip.bi.bics.poly.api.types.PolySelectionType.VALUE;
		}

		public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember getLow()
		{
			return low;
		}

		public virtual dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember getHigh()
		{
			return high;
		}

		// Chooses the single hierarchy the filter is built on. With no second member, first's
		// hierarchy is used even if it is null; if first has none, second's is used; otherwise the
		// two must be equal or an IllegalStateException is thrown. first is dereferenced, so it
		// must not be null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchyWinner(dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember first, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember second)
		{
			dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy firstHierarchy = first.getHierarchy();
			if (second == null)
			{
				return firstHierarchy;
			}
			dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy secondHierarchy = second.getHierarchy();
			if (firstHierarchy == null)
			{
				return secondHierarchy;
			}
			else if (!((java.lang.Object)firstHierarchy).Equals(secondHierarchy))
			{
				throw new global::java.lang.IllegalStateException();
			}
			return firstHierarchy;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getOperator()
		{
			return @operator;
		}

		// True only for EXCLUDING; the default INCLUDING gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isExclude()
		{
			return sign.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING);
		}

		// Runs its checks in order and returns false at the first one that fails. With
		// raiseMessages set, the operator, presentation and empty- or null-key failures post an
		// ERROR to the application's message manager, while a missing bound fails without a
		// message. Literal bounds may upgrade themselves as a side effect.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool validate(bool raiseMessages)
		{
			MokuRange range = this;
			int raise = raiseMessages?1:0;
			// The operator must be one the provider supports for the info object's member value
			// type; the message names the operator, the info object and that type.
			if (!mokuRangeOperatorSupport.isSupportedOperatorForType(@operator, range.infoObject.getMemberValueType()))
			{
				if (raise != 0)
				{
					dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (dramevel.ip.bi.@base.application.message.IMessageManagerBase)(object)range.infoObject.getQueryView().getApplication().getMessageManager();
					((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage).TypeHandle), dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage.INVALID_RANGE_OPERATOR.getName(), (object[])new string[] {
						@operator.getName(),
						range.infoObject.getName(),
						range.infoObject.getMemberValueType().getName()
					});
				}
				return false;
			}
			// Every later check reads low, so a missing low fails here.
			if (low == null)
			{
				return false;
			}
			// Pattern operators need only low and return here, skipping the presentation, key and
			// literal checks below.
			if ((object)@operator == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN || (object)@operator == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_CONTAINS_PATTERN)
			{
				return true;
			}
			// Between operators need both bounds.
			if ((object)@operator == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN || (object)@operator == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN)
			{
				if (high == null)
				{
					return false;
				}
			}
			// When the provider supplies its own display key, a literal bound presented as both
			// key and display is asked to upgrade itself; requiresUpdate later reads whether the
			// upgrade happened.
			if (range.infoObject.getQueryView().getStaticCapabilities().providesOwnDisplayKey())
			{
				if (low is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember)
				{
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = ((dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)(object)low).getPresentation();
					if (presentation.isKeyPresentation() && presentation.isDisplayPresentation())
					{
						((dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember)(object)low).tryToUpgrade();
					}
				}
				if (high is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember)
				{
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = ((dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)(object)high).getPresentation();
					if (presentation.isKeyPresentation() && presentation.isDisplayPresentation())
					{
						((dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember)(object)high).tryToUpgrade();
					}
				}
			}
			// Both bounds of a between range must share a presentation class. A literal member
			// counts as KEY if its presentation is a key presentation and as TEXT otherwise; a
			// non-literal member counts as KEY. Example: a low literal with a key presentation
			// (KEY) and a high literal with a text-only presentation (TEXT) are rejected.
			if ((object)@operator == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN || (object)@operator == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN)
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation lowPresentation;
				if (low is dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)
				{
					lowPresentation = !((dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)(object)low).getPresentation().isKeyPresentation()?dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT:dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				}
				else
				{
					lowPresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				}
				dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation highPresentation;
				if (high is dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)
				{
					highPresentation = !((dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)(object)high).getPresentation().isKeyPresentation()?dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT:dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				}
				else
				{
					highPresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
				}
				if ((object)lowPresentation != (object)highPresentation)
				{
					if (raise != 0)
					{
						dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (dramevel.ip.bi.@base.application.message.IMessageManagerBase)(object)range.infoObject.getQueryView().getApplication().getMessageManager();
						((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage).TypeHandle), dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage.DIFFERENT_MEMBER_PRESENTATIONS.getName(), (object[])new string[] {
							low.getName(),
							lowPresentation.getName(),
							high.getName(),
							highPresentation.getName(),
							dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT.getName()
						});
					}
					return false;
				}
			}
			// Operators that the support object does not allow for nulls reject any bound whose
			// key type is NULL_KEY; high is checked only if present.
			if (!acceptNullMember())
			{
				if ((object)low.getKeyType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY || high != null && (object)high.getKeyType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY)
				{
					if (raise != 0)
					{
						dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (dramevel.ip.bi.@base.application.message.IMessageManagerBase)(object)range.infoObject.getQueryView().getApplication().getMessageManager();
						((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage).TypeHandle), dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage.EMPTY_MEMBER_INVALID_USAGE.getName(), (object[])new string[] {
							range.infoObject.getName()
						});
					}
					return false;
				}
			}
			// Only STRING members may use a bound with EMPTY_KEY; for any other value type such a
			// bound fails with the same message as the null case.
			if ((object)range.infoObject.getMemberValueType() != (object)dramevel.ip.bi.@base.application.@base.ValueType.STRING)
			{
				if ((object)low.getKeyType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY || high != null && (object)high.getKeyType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY)
				{
					if (raise != 0)
					{
						dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (dramevel.ip.bi.@base.application.message.IMessageManagerBase)(object)range.infoObject.getQueryView().getApplication().getMessageManager();
						((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage).TypeHandle), dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage.EMPTY_MEMBER_INVALID_USAGE.getName(), (object[])new string[] {
							range.infoObject.getName()
						});
					}
					return false;
				}
			}
			// Literal bounds run their own validation last, with the same message flag; low is
			// checked before high.
			if ((object)low.getType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER && !((dramevel.ip.bi.bics.poly.provider.obj.member.literal.AbstractMokuLiteralMember)(object)low).validate(raise != 0))
			{
				return false;
			}
			if (high != null && (object)high.getType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER && !((dramevel.ip.bi.bics.poly.provider.obj.member.literal.AbstractMokuLiteralMember)(object)high).validate(raise != 0))
			{
				return false;
			}
			return true;
		}

		// Asks the operator support, so the null-member rule follows whichever operator is
		// current.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool acceptNullMember()
		{
			return mokuRangeOperatorSupport.isSupportedOperatorForNulls(@operator);
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign getSign()
		{
			return sign;
		}

		// Returns a new range built by the private copy constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent newDeepCopy()
		{
			return new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE;
		}

		// Compares by reference, so setting the current sign again raises no event.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSign(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign sign)
		{
			if ((object)this.sign != (object)sign)
			{
				this.sign = sign;
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		// Rejects an unsupported operator with UnsupportedOperationException before any state
		// changes; the message names the operator and the value type. STATE_CHANGED is raised only
		// when the operator is different.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator)
		{
			MokuRange range = this;
			dramevel.ip.bi.@base.application.@base.ValueType valueType = range.infoObject.getMemberValueType();
			if (!mokuRangeOperatorSupport.isSupportedOperatorForType(@operator, valueType))
			{
				throw new global::java.lang.UnsupportedOperationException(new java.lang.StringBuilder().append("this provider does not support the range operator ").append(@operator.getName()).append(" on members of type ").ToString() + valueType.getName());
			}
			if ((object)this.@operator != (object)@operator)
			{
				this.@operator = @operator;
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		// Requires isValid to pass, then takes each present bound's stored object and selection
		// type and picks the hierarchy via getHierarchyWinner. Low's default selection
		// presentation is used for the whole filter, so low must be set. The operator is mapped
		// through MokuFilterOperator.of and the sign becomes the exclude flag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterWithPresentation newFilter(dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption hierarchyOption)
		{
			if (!isValid())
			{
				throw new global::java.lang.IllegalArgumentException("Incompatible Filter Values!");
			}
			object lowValue = null;
			dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowPolyType = null;
			object highValue = null;
			dramevel.ip.bi.bics.poly.api.types.PolySelectionType highPolyType = null;
			if (low != null)
			{
				lowValue = low.getStoredObject();
				lowPolyType = getSelectionType(low.getType());
			}
			if (high != null)
			{
				highValue = high.getStoredObject();
				highPolyType = getSelectionType(high.getType());
			}
			dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy = getHierarchyWinner(getLow(), getHigh());
			return dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterFactory.INSTANCE.newFilterWithPresentation(dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator.of(getOperator()), lowValue, lowPolyType, highValue, highPolyType, isExclude(), getLow().getDefaultSelectionPresentation(), hierarchyOption, hierarchy);
		}

		// Checks the member with validateMember before casting it to IMokuFilterableMember; the
		// event fires only when a different member object is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLow(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			dramevel.ip.bi.bics.poly.provider.feat.selection.AbstractMokuComponent.validateMember(member);
			dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember low = (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)(object)member;
			if ((object)this.low != (object)low)
			{
				this.low = low;
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		// Same rules as setLow, applied to the upper bound.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHigh(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			dramevel.ip.bi.bics.poly.provider.feat.selection.AbstractMokuComponent.validateMember(member);
			dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember high = (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)(object)member;
			if ((object)this.high != (object)high)
			{
				this.high = high;
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		// Shifts are not stored: both getters return 0 and both setters ignore their argument.
		public virtual int getLowShift()
		{
			return 0;
		}

		public virtual void setLowShift(int shift)
		{
		}

		public virtual int getHighShift()
		{
			return 0;
		}

		public virtual void setHighShift(int shift)
		{
		}

		// Only EQUAL counts as a single-member selection, and its member is low.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSingleMemberSelection()
		{
			return @operator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
		}

		// Runs validate without messages and returns null if it fails. For a literal low, it looks
		// up the info object's cached member with the same name and presentation and returns that
		// member when one is found, otherwise low itself. It does not check the operator.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember getSingleMember()
		{
			MokuRange range = this;
			if (validate(false))
			{
				dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember sm = low;
				if (sm is dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)
				{
					dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember lsm = (dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember)(object)sm;
					dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember cmm = (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)(object)range.infoObject.getCachedMember(lsm.getName(), lsm.getPresentation());
					if (cmm != null)
					{
						sm = cmm;
					}
				}
				return sm;
			}
			return null;
		}

		// Returns true when other is not a MokuRange, when low is missing, when a low or high that
		// can be upgraded was not upgraded, or when this range lacks a high that other has.
		// Otherwise it returns false, even if the bounds or operators differ.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool requiresUpdate(dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent other)
		{
			if (!(other as dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange != null))
			{
				return true;
			}
			if (getLow() == null || getLow() is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember && !((dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember)(object)getLow()).wasUpgraded())
			{
				return true;
			}
			if (getHigh() is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember && !((dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember)(object)getHigh()).wasUpgraded() || getHigh() == null && ((global::dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange)(object)other).getHigh() != null)
			{
				return true;
			}
			return false;
		}

		// Produces text like "Range: Operator: <operator>; Sign: <sign>; <low> - <high>"; the " -
		// <high>" part is left out when there is no high.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			java.lang.StringBuilder s = new java.lang.StringBuilder();
			s.append("Range: Operator: ");
			s.append((object)getOperator());
			s.append("; Sign: ");
			s.append((object)getSign());
			s.append("; ");
			s.append((object)getLow());
			if (getHigh() != null)
			{
				s.append(" - ");
				s.append((object)getHigh());
			}
			return s.ToString();
		}

		// Folds high, low, operator and sign, in that order, with the multiplier 31, a null field
		// adding 0; these are the same fields that equals compares. If every field hashed to 0, h
		// would run 31, 961, 29791, 923521.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int h = 1;
			h = 31 * h + (high != null?((java.lang.Object)high).GetHashCode():0);
			h = 31 * h + (low != null?((java.lang.Object)low).GetHashCode():0);
			h = 31 * h + ((object)@operator != null?@operator.GetHashCode():0);
			h = 31 * h + ((object)sign != null?sign.GetHashCode():0);
			return h;
		}

		// Two ranges are equal when high, low, operator and sign are each equal, with null
		// matching only null; the info object and the operator support are not compared.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange))
			{
				return false;
			}
			dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange other = (dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange)obj;
			if (high == null)
			{
				if (other.high != null)
				{
					return false;
				}
			}
			else if (!((java.lang.Object)high).Equals(other.high))
			{
				return false;
			}
			if (low == null)
			{
				if (other.low != null)
				{
					return false;
				}
			}
			else if (!((java.lang.Object)low).Equals(other.low))
			{
				return false;
			}
			if ((object)@operator == null)
			{
				if ((object)other.@operator != null)
				{
					return false;
				}
			}
			else if (!@operator.Equals(other.@operator))
			{
				return false;
			}
			if ((object)sign == null)
			{
				if ((object)other.sign != null)
				{
					return false;
				}
			}
			else if (!sign.Equals(other.sign))
			{
				return false;
			}
			return true;
		}

		// Exposes getLow under the IProviderInfoObjectMember return type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSigAttribute("getLow", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __nca583f0c7525cccab64a1d19()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)getLow();
		}

		// Exposes getHigh under the IProviderInfoObjectMember return type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.NameSigAttribute("getHigh", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n514ec350f4f0f2832f25ab5e()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)getHigh();
		}

		// These explicit interface members route IProviderInterval and IProviderComponent calls to
		// the methods above.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval.getLow()
		{
			return __nca583f0c7525cccab64a1d19();
		}

		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval.getHigh()
		{
			return __n514ec350f4f0f2832f25ab5e();
		}

		// Answers getInfoObject through __n39dcf82789b5465d2b75d667.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}
	}
}
