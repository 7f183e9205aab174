/*
 * Builds display strings for query-view objects and selection components: member and attribute
 * texts, element captions, "low ~ high" range descriptions, operator icon references and localized
 * operator labels. getText is the entry point; it switches on the object's runtime type and sends
 * it to the matching helper. Element captions fall back from text to alternative name to the name
 * in brackets, and descriptions use "???" for a missing bound. All members are static and keep no
 * state. Only the debug caption path obtains a BiStringBuilder from BiStringBuilderFactory, and it
 * gives the builder up within the same call.
 */
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.shared;
using dramevel.ip.bi.util.builder.bi;
using RangeOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator;
using RangeSign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.util
{
	/// <summary>
	/// Static helpers only. The public constructor creates an instance with no state, so there is
	/// never a reason to hold one.
	/// </summary>
	public class BicsTextHelper : Object
	{
		/// <summary>
		/// member may be null, and getText passes null. A display-text-only characteristic member
		/// overrides the attribute and supplies its TEXT presentation. Otherwise the attribute is
		/// asked for the requested presentation, or for its plain text when presentation is null.
		/// attributeMember is not null-checked here, so callers must pass one.
		/// </summary>
		public static string getAttributeMemberText(ICharacteristicMember member, IAttributeMember attributeMember, Presentation presentation, PresentationType presentationType)
		{
			string result;
			if (member != null && member.getType().isOnlyDisplayText())
			{
				result = member.getValue(Presentation.TEXT, presentationType);
			}
			else if (presentation != null)
			{
				result = attributeMember.getValue(presentation, presentationType);
			}
			else
			{
				result = attributeMember.getText();
			}
			// A null from any branch becomes "", so callers always get a usable string.
			if (result == null)
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// member is dereferenced right away and must not be null. Literal members skip the
		/// requested presentation and always fall through to getText.
		/// </summary>
		public static string getCharacteristicMemberText(ICharacteristicMember member, Presentation presentation, PresentationType presentationType)
		{
			string result;
			if (member.getType().isOnlyDisplayText())
			{
				result = member.getValue(Presentation.TEXT, presentationType);
			}
			else if (presentation != null && member.getType() != MemberType.LITERAL_MEMBER)
			{
				result = member.getValue(presentation, presentationType);
			}
			else
			{
				result = member.getText();
			}
			if (result == null)
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Priority order is non-empty text, then non-empty alternative name, then the name in
		/// brackets. For example, name "REGION", alternativeName "" and text null give "[REGION]".
		/// If the name is also null, the result is "".
		/// </summary>
		private static string createElementText2(string name, string alternativeName, string text)
		{
			if (text != null && !"".Equals(text))
			{
				return text;
			}
			if (alternativeName != null && !"".Equals(alternativeName))
			{
				return alternativeName;
			}
			if (name != null)
			{
				return new StringBuilder("[").append(name).append("]").ToString();
			}
			return "";
		}

		/// <summary>
		/// A missing low bound gives "???" for the whole range. Only BETWEEN shows a high side;
		/// every other operator, NOT_BETWEEN included, shows just the low description. For example,
		/// a low with text "A" and a high with empty text and name "B" gives "A ~ B". A BETWEEN
		/// range with no high gives "A ~ ???".
		/// </summary>
		private static string createRangeDescription(IRange range)
		{
			if (range.getLow() == null)
			{
				return "???";
			}
			string lowText = range.getLow().getText();
			string name = range.getLow().getName();
			string lowDescription = createElementDescription(name, lowText);
			if (range.getOperator() == RangeOperator.BETWEEN)
			{
				if (range.getHigh() == null)
				{
					return lowDescription + " ~ ???";
				}
				string highText = range.getHigh().getText();
				string name2 = range.getHigh().getName();
				string highDescription = createElementDescription(name2, highText);
				return lowDescription + " ~ " + highDescription;
			}
			else
			{
				return lowDescription;
			}
		}

		/// <summary>
		/// Unlike ranges, an interval is always rendered two-sided, so a missing high always shows
		/// as "~ ???".
		/// </summary>
		private static string createIntervalDescription(IInterval interval)
		{
			if (interval.getLow() == null)
			{
				return "???";
			}
			string lowText = interval.getLow().getText();
			string name = interval.getLow().getName();
			string str = createElementDescription(name, lowText);
			if (interval.getHigh() == null)
			{
				return str + " ~ ???";
			}
			string highText = interval.getHigh().getText();
			string name2 = interval.getHigh().getName();
			string highDescription = createElementDescription(name2, highText);
			return str + " ~ " + highDescription;
		}

		/// <summary>
		/// The wrapped member from get() is dereferenced without a check and must be present.
		/// </summary>
		private static string createSingleMemberDescription(ISingleMember singleMember)
		{
			string memberText = singleMember.get().getText();
			string name = singleMember.get().getName();
			return createElementDescription(name, memberText);
		}

		/// <summary>
		/// Returns text when it is non-empty, else name. Unlike createElementText2 there is no
		/// alternative name and no brackets, and a null name comes back as null.
		/// </summary>
		public static string createElementDescription(string name, string text)
		{
			if (text != null && !"".Equals(text))
			{
				return text;
			}
			return name;
		}

		/// <summary>
		/// In debug mode the technical name is appended in brackets after the caption. For example,
		/// text "Region" and name "REGION" give "Region [REGION]". The StartsWith check skips the
		/// suffix when the caption already is "[REGION]", so that case does not give "[REGION]
		/// [REGION]". A text that happens to start with "[" also suppresses the suffix.
		/// </summary>
		public static string createElementText(string name, string alternativeName, string text, bool isDebug)
		{
			if (isDebug)
			{
				BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(typeof(BicsTextHelper));
				string value = createElementText2(name, alternativeName, text);
				nextAvailable.append(value);
				if (!value.StartsWith("["))
				{
					nextAvailable.append(" [");
					nextAvailable.append(name);
					nextAvailable.append("]");
				}
				// resolveAndRelease produces the final string and ends this method's use of the
				// builder it obtained above.
				return nextAvailable.resolveAndRelease();
			}
			return createElementText2(name, alternativeName, text);
		}

		public BicsTextHelper()
		{
		}

		/// <summary>
		/// IRange is tested first, so an object that matches several interfaces is described as a
		/// range. A component of any other kind gives "".
		/// </summary>
		public static string createComponentDescription(IComponent component)
		{
			if (component is IRange)
			{
				return createRangeDescription((IRange)component);
			}
			if (component is IInterval)
			{
				return createIntervalDescription((IInterval)component);
			}
			if (component is ISingleMember)
			{
				return createSingleMemberDescription((ISingleMember)component);
			}
			return "";
		}

		/// <summary>
		/// Maps the range operator and its sign to a SharedMimes icon constant. Only EQUAL with
		/// EXCLUDING sign on a node-type low gets the node-specific excluding icon; an including
		/// node EQUAL falls through to the plain equal icon. NOT_CONTAINS_PATTERN shares the
		/// NOT_EQUAL icons. A range operator with no branch returns "" at the end.
		/// </summary>
		public static string createComponentIconReference(IComponent component)
		{
			if (component is IRange)
			{
				IRange range = (IRange)component;
				RangeSign sign = range.getSign();
				if (range.getOperator() == RangeOperator.EQUAL)
				{
					IInfoObjectMember infoObjectMember = range.getLow();
					if (infoObjectMember != null && infoObjectMember.getType().isNode() && sign == RangeSign.EXCLUDING)
					{
						return SharedMimes.OPERATOR_NODE_EQUAL_EXCLUDING;
					}
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_EQUAL_INCLUDING;
					}
					return SharedMimes.OPERATOR_EQUAL_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.BETWEEN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_BETWEEN_INCLUDING;
					}
					return SharedMimes.OPERATOR_BETWEEN_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.GREATER_EQUAL)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_GREATER_OR_EQUAL_INCLUDING;
					}
					return SharedMimes.OPERATOR_GREATER_OR_EQUAL_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.GREATER_THAN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_GREATER_INCLUDE;
					}
					return SharedMimes.OPERATOR_GREATER_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.LESS_EQUAL)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_LOWER_OR_EQUAL_INCLUDING;
					}
					return SharedMimes.OPERATOR_LOWER_OR_EQUAL_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.LESS_THAN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_LOWER_INCLUDE;
					}
					return SharedMimes.OPERATOR_LOWER_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.NOT_EQUAL || range.getOperator() == RangeOperator.NOT_CONTAINS_PATTERN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_NOT_EQUAL_INCLUDING;
					}
					return SharedMimes.OPERATOR_NOT_EQUAL_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.CONTAINS_PATTERN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_BETWEEN_PATTERN_INCLUDING;
					}
					return SharedMimes.OPERATOR_BETWEEN_PATTERN_EXCLUDING;
				}
				else if (range.getOperator() == RangeOperator.NOT_BETWEEN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return SharedMimes.OPERATOR_NOT_BETWEEN_INCLUDING;
					}
					return SharedMimes.OPERATOR_NOT_BETWEEN_EXCLUDING;
				}
			}
			else
			{
				// Intervals carry no sign here and always get the including between icon. Single
				// members always get an including equal icon, the node variant when the member's
				// type is a node.
				if (component is IInterval)
				{
					return SharedMimes.OPERATOR_BETWEEN_INCLUDING;
				}
				if (component is ISingleMember)
				{
					ISingleMember singleMember = (ISingleMember)component;
					if (singleMember.get().getType().isNode())
					{
						return SharedMimes.OPERATOR_NODE_EQUAL_INCLUDING;
					}
					return SharedMimes.OPERATOR_EQUAL_INCLUDING;
				}
			}
			return "";
		}

		/// <summary>
		/// Mirrors the icon mapping with localized SharedText labels. The excluding form is the
		/// localized "exclude" word, a space, and the operator label; for example, BETWEEN with
		/// EXCLUDING gives "&lt;exclude&gt; &lt;between&gt;". There is no NOT_CONTAINS_PATTERN
		/// branch, so that operator and any other unlisted one return "".
		/// </summary>
		public static string createComponentIconText(IComponent component, ILocalization localization)
		{
			if (component is IRange)
			{
				IRange range = (IRange)component;
				RangeSign sign = range.getSign();
				if (range.getOperator() == RangeOperator.EQUAL)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "equal");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "equal");
				}
				else if (range.getOperator() == RangeOperator.BETWEEN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "between");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "between");
				}
				else if (range.getOperator() == RangeOperator.GREATER_EQUAL)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "greater_or_equal");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "greater_or_equal");
				}
				else if (range.getOperator() == RangeOperator.GREATER_THAN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "greater");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "greater");
				}
				else if (range.getOperator() == RangeOperator.LESS_EQUAL)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "lower_or_equal");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "lower_or_equal");
				}
				else if (range.getOperator() == RangeOperator.LESS_THAN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "lower");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "lower");
				}
				else if (range.getOperator() == RangeOperator.NOT_EQUAL)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "not_equal");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "not_equal");
				}
				else if (range.getOperator() == RangeOperator.CONTAINS_PATTERN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "contains_pattern");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "contains_pattern");
				}
				else if (range.getOperator() == RangeOperator.NOT_BETWEEN)
				{
					if (sign == RangeSign.INCLUDING)
					{
						return localization.getLocalizedString(typeof(SharedText), "not_between");
					}
					return localization.getLocalizedString(typeof(SharedText), "exclude") + " " + localization.getLocalizedString(typeof(SharedText), "not_between");
				}
			}
			else
			{
				// A node single member is labelled "hierarchy_node" in place of "equal"; neither
				// interval nor single-member labels depend on a sign.
				if (component is IInterval)
				{
					return localization.getLocalizedString(typeof(SharedText), "between");
				}
				if (component is ISingleMember)
				{
					ISingleMember singleMember = (ISingleMember)component;
					if (singleMember.get().getType().isNode())
					{
						return localization.getLocalizedString(typeof(SharedText), "hierarchy_node");
					}
					return localization.getLocalizedString(typeof(SharedText), "equal");
				}
			}
			return "";
		}

		/// <summary>
		/// Resolves the caption for any query-view object by type. Query view and known axes get
		/// fixed localized labels, structures get their text or a localized default,
		/// characteristics get element captions, and members go through the member helpers. A null
		/// object throws UnsupportedOperationException and is never treated as empty.
		/// </summary>
		public static string getText(IObject @object, Presentation presentation, PresentationType presentationType, ILocalization localization, bool isDebug)
		{
			if (@object == null)
			{
				throw new UnsupportedOperationException("Assertion: Object node must be != null");
			}
			if (@object is IQueryView)
			{
				return localization.getLocalizedString(typeof(SharedText), "0045_query");
			}
			if (@object is IQvAxis)
			{
				IQvAxis iqvAxis = (IQvAxis)@object;
				// Columns, rows and free axes get localized labels. Any other axis name falls back
				// to its own ToString.
				if (iqvAxis.getAxisName() == IQvAxis.COLUMNS)
				{
					return localization.getLocalizedString(typeof(SharedText), "0057_cols");
				}
				if (iqvAxis.getAxisName() == IQvAxis.ROWS)
				{
					return localization.getLocalizedString(typeof(SharedText), "0056_rows");
				}
				if (iqvAxis.getAxisName() == IQvAxis.FREE)
				{
					return localization.getLocalizedString(typeof(SharedText), "0058_free");
				}
				return iqvAxis.getAxisName().ToString();
			}
			else if (@object is IQvStructure)
			{
				IQvStructure iqvStructure = (IQvStructure)@object;
				string structureText = iqvStructure.getText();
				// Both null and empty structure text are replaced. The replacement is "keyfigures"
				// when the structure contains key figures and "structure" otherwise.
				if (structureText == null || "" == structureText)
				{
					if (iqvStructure.containsKeyfigures())
					{
						structureText = localization.getLocalizedString(typeof(SharedText), "keyfigures");
					}
					else
					{
						structureText = localization.getLocalizedString(typeof(SharedText), "structure");
					}
				}
				return structureText;
			}
			else if (@object is IQvCharacteristic)
			{
				// The object matched IQvCharacteristic, but it is cast to ICharacteristic to read
				// the name, alternative name and text for the caption.
				ICharacteristic characteristic = (ICharacteristic)@object;
				return createElementText(characteristic.getName(), characteristic.getAlternativeName(), characteristic.getText(), isDebug);
			}
			else
			{
				if (@object is ICharacteristicMember)
				{
					ICharacteristicMember characteristicMember = (ICharacteristicMember)@object;
					return getCharacteristicMemberText(characteristicMember, presentation, presentationType);
				}
				if (@object is IAttributeMember)
				{
					IAttributeMember attributeMember = (IAttributeMember)@object;
					// Passing null as the characteristic member means the display-text-only
					// override never applies, so the attribute's own presentation or text is used.
					return getAttributeMemberText(null, attributeMember, presentation, presentationType);
				}
				// Any other object type returns its own getText unchanged. Unlike the member
				// helpers, this path does not turn null into "".
				return @object.getText();
			}
		}
	}
}
