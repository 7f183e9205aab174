/*
 * Represents a range selection on one info object, with a sign and an operator applied against the
 * inherited low bound. It tests members in memory and can also turn itself into a provider-side
 * selection. setOperator and setSign raise STATE_CHANGED only when the value really changes.
 * containsMember compares the member with low and decides by operator, and hands BETWEEN to the
 * RelInterval logic. addSelectionsForProvider returns the field to filter on and appends a
 * RelProviderSelectionComponent to declList only when it has a value to filter by.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection
{
	using IPatternSelectionSupport = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IPatternSelectionSupport;
	using ApplicationProgramErrorException = dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException;
	using ParseException = dramevel.ip.bi.@base.service.formatter.ParseException;
	using RangeOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator;
	using RangeSign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderLiteralMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;
	using IProviderPresentationMemberSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport;
	using IProviderRange = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange;

	using CharSequence = java.lang.CharSequence;
	using Pattern = java.util.regex.Pattern;
	using List = java.util.List;
	using StringBuilder = java.lang.StringBuilder;

	public class RelRange : RelInterval, IProviderRange
	{
		/// <summary>
		/// Defaults to INCLUDING; an EXCLUDING sign makes addSelectionsForProvider return null.
		/// </summary>
		private RangeSign sign = RangeSign.INCLUDING;

		/// <summary>
		/// Starts as null, and while it stays null containsMember accepts every member.
		/// </summary>
		private RangeOperator @operator;

		public RelRange(RelInfoObjectBase infoObject) : base(infoObject)
		{
		}

		public virtual void setOperator(RangeOperator @operator)
		{
			// Setting the same operator again is silent, so listeners see only real changes.
			if (this.@operator != @operator)
			{
				this.@operator = @operator;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual RangeSign getSign()
		{
			return sign;
		}

		public virtual RangeOperator getOperator()
		{
			return @operator;
		}

		internal override bool containsMember(IProviderInfoObjectMember member)
		{
			// A missing operator means no restriction, even for a null member.
			if (@operator == null)
			{
				return true;
			}

			// Once an operator is set, a null member or a missing low bound never matches.
			if (member == null || low == null)
			{
				return false;
			}

			// The result gives the member's relation to low: for example, a member above low
			// yields GREATER_THAN, which GREATER_EQUAL and GREATER_THAN accept and LESS_EQUAL
			// rejects.
			RangeOperator comparisonResult = compareMembers(member, low);
			if (@operator == RangeOperator.EQUAL)
			{
				if (comparisonResult == RangeOperator.EQUAL)
				{
					return true;
				}

				return false;
			}

			if (@operator == RangeOperator.GREATER_EQUAL)
			{
				if (comparisonResult != RangeOperator.EQUAL && comparisonResult != RangeOperator.GREATER_THAN)
				{
					return false;
				}

				return true;
			}

			if (@operator == RangeOperator.GREATER_THAN)
			{
				if (comparisonResult == RangeOperator.GREATER_THAN)
				{
					return true;
				}

				return false;
			}

			if (@operator == RangeOperator.LESS_EQUAL)
			{
				if (comparisonResult != RangeOperator.EQUAL && comparisonResult != RangeOperator.LESS_THAN)
				{
					return false;
				}

				return true;
			}

			if (@operator == RangeOperator.LESS_THAN)
			{
				if (comparisonResult == RangeOperator.LESS_THAN)
				{
					return true;
				}

				return false;
			}

			if (@operator == RangeOperator.BETWEEN)
			{
				// BETWEEN is decided by the interval test of the base class.
				return base.containsMember(member);
			}
			else if (@operator == RangeOperator.CONTAINS_PATTERN)
			{
				// If the member is the same object as the pattern, it matches without any pattern
				// evaluation.
				if (low == member)
				{
					return true;
				}
				Presentation lowPresentation = null;
				// A literal low bound fixes the presentation, and a literal member must use the
				// same one or it fails. If neither is a literal, KEY is used.
				if (low.getType() == MemberType.LITERAL_MEMBER)
				{
					lowPresentation = ((IProviderLiteralMember) low).getPresentation();
					if (lowPresentation == null)
					{
						return false;
					}
				}
				Presentation literalPresentation = null;
				if (member.getType() == MemberType.LITERAL_MEMBER)
				{
					literalPresentation = ((IProviderLiteralMember) member).getPresentation();
					if (literalPresentation == null)
					{
						return false;
					}
					if (lowPresentation == null)
					{
						lowPresentation = literalPresentation;
					}
					else if (lowPresentation != literalPresentation)
					{
						return false;
					}
				}

				if (lowPresentation == null) //default case
				{
					lowPresentation = Presentation.KEY;
				}
				// Both values are read in the chosen presentation, so low and member must both
				// support IProviderPresentationMemberSupport.
				string lowValue = ((IProviderPresentationMemberSupport) low).getValue(lowPresentation);
				string memberValue = ((IProviderPresentationMemberSupport) member).getValue(lowPresentation);

				//transform pattern format
				if (member is IPatternSelectionSupport)
				{
					IPatternSelectionSupport patSel = (IPatternSelectionSupport) member;
					lowValue = patSel.transformPatternFormat(lowValue);
				}

				// Pattern.matches needs the whole member value to match, not just a substring.
				return Pattern.matches(lowValue, (CharSequence) memberValue);
			}

			// Any other operator is treated as a program error.
			throw new ApplicationProgramErrorException(new StringBuilder("Unsupported operator: ").append(@operator.getName()).ToString());
		}

		public override ComponentType getType()
		{
			return ComponentType.RANGE;
		}

		public virtual void setSign(RangeSign sign)
		{
			if (this.sign != sign)
			{
				this.sign = sign;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		internal override IField addSelectionsForProvider(List declList)
		{
			// Structures never get a provider selection.
			if (infoObject is RelStructure)
			{
				return null;
			}
			if (getSign() == RangeSign.EXCLUDING)
			{
				// for 'not equal' we need the own filter function on the query_view table, so no provider selection is possible
				return null;
			}
			// BETWEEN lets the base class build the two-bound selection.
			if (getOperator() == RangeOperator.BETWEEN)
			{
				return base.addSelectionsForProvider(declList);
			}

			RelProviderSelectionComponent providerSelection = new RelProviderSelectionComponent();
			// By default the filter value is the low member's provider key, and the key field is
			// used.
			object low = this.low.getProviderObjectKey();
			IField field;
			if (this.low.getType() == MemberType.LITERAL_MEMBER)
			{
				Presentation workPresentation = ((IProviderLiteralMember) this.low).getPresentation();
				// The display key of a literal is parsed back into a key value with the member
				// formatter. If that works, the filter runs on the key field.
				if ((workPresentation == Presentation.DISPLAY_KEY) && infoObject.getMemberFormatter() != null)
				{
					try
					{
						low = infoObject.getMemberFormatter().parseObject(((IProviderLiteralMember) this.low).getName());
						field = ((RelInfoObject) infoObject).getRelProviderAttribute().getKeyField();
					}
					catch (ParseException)
					{
						// If parsing fails, low is set to null, so no selection is added, but the
						// presentation field is still returned.
						low = null;
						field = ((RelInfoObject) infoObject).getRelProviderAttribute().getPresentationField(workPresentation);
					}
				}
				else
				{
					field = ((RelInfoObject) infoObject).getRelProviderAttribute().getPresentationField(workPresentation);
				}
			}
			else
			{
				field = ((RelInfoObject) infoObject).getRelProviderAttribute().getKeyField();
			}
			// The field is returned even when no selection was appended.
			if (low != null)
			{
				providerSelection.setSelection(getOperator(), low);
				declList.add(providerSelection);
			}
			return field;
		}

		IProviderInfoObject IProviderComponent.getInfoObject()
		{
			return getInfoObject();
		}
	}
}
