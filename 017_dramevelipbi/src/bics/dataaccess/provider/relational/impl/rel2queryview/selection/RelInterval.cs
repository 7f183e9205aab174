/*
 * Keeps a closed interval between two members for relational selections and turns it into provider
 * selection components. The low and high bounds are set through setLow and setHigh. When a bound
 * is a literal member, the interval listens to its state changes and re-raises STATE_CHANGED, so a
 * change inside a literal reaches listeners of the interval. containsMember decides membership
 * from pairwise member comparisons. addSelectionsForProvider resolves a key and a field for each
 * bound and adds one interval component only when both bounds map to the same field.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection
{
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.provider.selector;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
	using IKVM.Attributes;
	using ParseException = dramevel.ip.bi.@base.service.formatter.ParseException;


	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval"})]
	public class RelInterval : RelSelectionComponent, IProviderInterval
	{

		// Lower bound of the interval, also reached through getLow; when it is a literal member,
		// this interval is registered on it as a STATE_CHANGED listener.
		protected internal IRelInfoObjectMemberBase low;

		protected internal IRelInfoObjectMemberBase high;

		public RelInterval(RelInfoObjectBase infoObject) : base(infoObject)
		{
		}

		// The member must not be null, because its type is read unconditionally. The listener is
		// moved from the old literal to the new one before STATE_CHANGED is raised. Setting the
		// same instance again does nothing and raises no event.
		public virtual void setLow(IProviderInfoObjectMember member)
		{
			if (low != member)
			{
				if (low != null && low.getType() == MemberType.LITERAL_MEMBER)
				{
					((RelLiteralMember)low).unregisterEventListener(EventTypes.STATE_CHANGED, this);
				}
				low = (IRelInfoObjectMemberBase)member;
				if (member.getType() == MemberType.LITERAL_MEMBER)
				{
					((RelLiteralMember)member).registerEventListener(EventTypes.STATE_CHANGED, this);
				}
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		// Mirrors setLow for the upper bound, with the same listener handover and non-null
		// requirement.
		public virtual void setHigh(IProviderInfoObjectMember member)
		{
			if (high != member)
			{
				if (high != null && high.getType() == MemberType.LITERAL_MEMBER)
				{
					((RelLiteralMember)high).unregisterEventListener(EventTypes.STATE_CHANGED, this);
				}
				high = (IRelInfoObjectMemberBase)member;
				if (member.getType() == MemberType.LITERAL_MEMBER)
				{
					((RelLiteralMember)member).registerEventListener(EventTypes.STATE_CHANGED, this);
				}
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		// Bounds are inclusive. The method returns true when the member compares EQUAL to either
		// bound, or when low < member and member < high both hold. For example, low 3 and high 7
		// accept 3, 5 and 7, and reject 8, because 8 is not less than 7.
		internal override bool containsMember(IProviderInfoObjectMember member)
		{
			Selection.RangeOperator lowCompare = compareMembers(low, member);
			Selection.RangeOperator highCompare = compareMembers(member, high);
			if (lowCompare != Selection.RangeOperator.EQUAL && highCompare != Selection.RangeOperator.EQUAL)
			{
				if (lowCompare != Selection.RangeOperator.LESS_THAN || highCompare != Selection.RangeOperator.LESS_THAN)
				{
					return false;
				}
			}
			return true;
		}

		public virtual IProviderInfoObjectMember getLow()
		{
			return low;
		}

		public virtual IProviderInfoObjectMember getHigh()
		{
			return high;
		}

		// Shifts are not supported here: both getters return 0 and both setters ignore their
		// argument.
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

		public override Selection.ComponentType getType()
		{
			return Selection.ComponentType.INTERVAL;
		}

		// Structures contribute no interval, so null is returned and nothing is added.
		internal override IField addSelectionsForProvider(java.util.List selections)
		{
			if (infoObject is RelStructure)
			{
				return null;
			}
			RelProviderSelectionComponent component = new RelProviderSelectionComponent();
			object lowKey = low.getProviderObjectKey();
			IField lowField;
			// A literal shown as a display key is parsed with the member formatter into a real key
			// and matched on the key field. If parsing fails, the provider object key is kept and
			// the field of its own presentation is used instead.
			if (low.getType() == MemberType.LITERAL_MEMBER)
			{
				Presentation presentation = ((IProviderLiteralMember)low).getPresentation();
				bool lowParsed = false;
				lowField = null;
				if (presentation == Presentation.DISPLAY_KEY && infoObject.getMemberFormatter() != null)
				{
					try
					{
						lowKey = infoObject.getMemberFormatter().parseObject(((IProviderLiteralMember)low).getName());
						lowField = ((RelInfoObject)infoObject).getRelProviderAttribute().getKeyField();
						lowParsed = true;
					}
					catch (ParseException)
					{
					}
				}
				if (!lowParsed)
				{
					lowField = ((RelInfoObject)infoObject).getRelProviderAttribute().getPresentationField(presentation);
				}
			}
			else
			{
				lowField = ((RelInfoObject)infoObject).getRelProviderAttribute().getKeyField();
			}
			object highKey = high.getProviderObjectKey();
			IField highField;
			if (high.getType() == MemberType.LITERAL_MEMBER)
			{
				Presentation presentation2 = ((IProviderLiteralMember)high).getPresentation();
				bool highParsed = false;
				highField = null;
				if (presentation2 == Presentation.DISPLAY_KEY && infoObject.getMemberFormatter() != null)
				{
					try
					{
						highKey = infoObject.getMemberFormatter().parseObject(((IProviderLiteralMember)high).getName());
						highField = ((RelInfoObject)infoObject).getRelProviderAttribute().getKeyField();
						highParsed = true;
					}
					catch (ParseException)
					{
					}
				}
				if (!highParsed)
				{
					highField = ((RelInfoObject)infoObject).getRelProviderAttribute().getPresentationField(presentation2);
				}
			}
			else
			{
				highField = ((RelInfoObject)infoObject).getRelProviderAttribute().getKeyField();
			}
			// Fields are compared by reference. Bounds that resolve to different fields cannot
			// form one interval, so nothing is added.
			if (lowField != highField)
			{
				return null;
			}
			// A missing key on either side adds no component, but the shared field is still
			// returned to the caller.
			if (lowKey != null && highKey != null)
			{
				component.setInterval(lowKey, highKey);
				selections.add(component);
			}
			return lowField;
		}

		public override void initializeFromProvider(optional.selections.IRelationalSelection providerSelection)
		{
		}
	}
}
