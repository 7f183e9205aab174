using dramevel.ip.bi;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata.definition;
using IKVM.Attributes;

namespace dramevel.ip.bi.md.bics
{
	public sealed partial class BicsMetadataProvider : AbstractMetadataProvider
	{
		/// <summary>
		/// Each property here exposes one static parameter definition as a get-only member, so .NET
		/// callers can read the shared instance but cannot replace it through this surface. All
		/// properties in this file follow the same pattern: a HideFromJava getter that returns its
		/// backing field unchanged.
		/// </summary>
		public static IMdParameter DETAILS_ON_ROWS
		{
			// HideFromJava keeps this accessor out of the Java view of the class. Java code
			// reaches the definition through the static field itself, so removing the attribute
			// would expose the same value a second time under a different member to Java callers.
			[HideFromJava]
			get
			{
				// The getter returns the field reference as is, with no copy and no lazy creation.
				// Two reads therefore give the same object as long as the field has not been
				// reassigned, and identity comparisons between reads hold.
				return detailsOnRows;
			}
		}

		public static IMdParameter DIRECTION
		{
			[HideFromJava]
			get
			{
				return direction;
			}
		}

		public static IMdParameter DISPLAY_SINGLE_FILTER_ENTRY
		{
			[HideFromJava]
			get
			{
				return displaySingleFilterEntry;
			}
		}

		public static IMdParameter DRILL_AXIS
		{
			[HideFromJava]
			get
			{
				return drillAxis;
			}
		}

		public static IMdParameter DRILL_CONTEXT
		{
			[HideFromJava]
			get
			{
				return drillContext;
			}
		}

		public static IMdParameter DRILL_LEVEL
		{
			[HideFromJava]
			get
			{
				return drillLevel;
			}
		}

		public static IMdParameter DRILL_STATE
		{
			[HideFromJava]
			get
			{
				return drillState;
			}
		}

		public static IMdParameter EMPHASIZED
		{
			[HideFromJava]
			get
			{
				return emphasized;
			}
		}

		public static IMdParameter EQUAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return equalSelection;
			}
		}

		public static IMdParameter EVALUATION_AFTER_CALCULATION
		{
			[HideFromJava]
			get
			{
				return evaluationAfterCalculation;
			}
		}

		public static IMdParameter EXCEPTION
		{
			[HideFromJava]
			get
			{
				return exception;
			}
		}

		public static IMdParameter EXCEPTION_THRESHOLD_LIST
		{
			[HideFromJava]
			get
			{
				return exceptionThresholdList;
			}
		}

		public static IMdParameter EXIT_ALIAS
		{
			[HideFromJava]
			get
			{
				return exitAlias;
			}
		}

		public static IMdParameter FIRST_CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return firstCharacteristic;
			}
		}

		public static IMdParameter FIRST_STRUC_MEMBER
		{
			[HideFromJava]
			get
			{
				return firstStrucMember;
			}
		}

		public static IMdParameter FORMULA_VARIABLE
		{
			[HideFromJava]
			get
			{
				return formulaVariable;
			}
		}

		public static IMdParameter GENERIC_TEXT_BINDING
		{
			[HideFromJava]
			get
			{
				return genericTextBinding;
			}
		}

		public static IMdParameter GENERIC_PROPERTY
		{
			[HideFromJava]
			get
			{
				return genericProperty;
			}
		}

		public static IMdParameter GENERIC_PROPERTY_LIST
		{
			[HideFromJava]
			get
			{
				return genericPropertyList;
			}
		}

		public static IMdParameter GREATER_EQUAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return greaterEqualSelection;
			}
		}

		public static IMdParameter GREATER_THAN_SELECTION
		{
			[HideFromJava]
			get
			{
				return greaterThanSelection;
			}
		}

		public static IMdParameter HIERARCHY_DATE
		{
			[HideFromJava]
			get
			{
				return hierarchyDate;
			}
		}

		public static IMdParameter HIERARCHY_EXPAND_TO_LEVEL
		{
			[HideFromJava]
			get
			{
				return hierarchyExpandToLevel;
			}
		}

		public static IMdParameter HIERARCHY_ID
		{
			[HideFromJava]
			get
			{
				return hierarchyId;
			}
		}

		public static IMdParameter HIERARCHY_INFORMATION_LIST
		{
			[HideFromJava]
			get
			{
				return hierarchyInformationList;
			}
		}

		public static IMdParameter HIERARCHY_LEVEL_SELECTION
		{
			[HideFromJava]
			get
			{
				return hierarchyLevelSelection;
			}
		}

		/// <summary>
		/// The structure-context properties sit among the hierarchy ones. Declaration order of
		/// static properties has no effect on lookup or on the returned values, so they can be
		/// reordered freely.
		/// </summary>
		public static IMdParameter STRUCTURE_CONTEXT
		{
			[HideFromJava]
			get
			{
				return structureContext;
			}
		}

		public static IMdParameter STRUCTURE_CONTEXT_MEMBER
		{
			[HideFromJava]
			get
			{
				return structureContextMember;
			}
		}

		public static IMdParameter STRUCTURE_CONTEXT_TARGET
		{
			[HideFromJava]
			get
			{
				return structureContextTarget;
			}
		}

		public static IMdParameter HIERARCHY_NAME
		{
			[HideFromJava]
			get
			{
				return hierarchyName;
			}
		}

		public static IMdParameter HIERARCHY_NODE
		{
			[HideFromJava]
			get
			{
				return hierarchyNode;
			}
		}

		public static IMdParameter HIERARCHY_NODE_TYPE
		{
			[HideFromJava]
			get
			{
				return hierarchyNodeType;
			}
		}

		public static IMdParameter HIERARCHY_RESTRICT_TO_LEVEL
		{
			[HideFromJava]
			get
			{
				return hierarchyRestrictToLevel;
			}
		}

		public static IMdParameter HIERARCHY_VARIABLE
		{
			[HideFromJava]
			get
			{
				return hierarchyVariable;
			}
		}

		public static IMdParameter HIERARCHY_VERSION
		{
			[HideFromJava]
			get
			{
				return hierarchyVersion;
			}
		}

		public static IMdParameter INCLUDE_COLUMN_CHARS
		{
			[HideFromJava]
			get
			{
				return includeColumnChars;
			}
		}

		public static IMdParameter INCLUDE_FREE_CHARS
		{
			[HideFromJava]
			get
			{
				return includeFreeChars;
			}
		}

		public static IMdParameter INCLUDE_ROW_CHARS
		{
			[HideFromJava]
			get
			{
				return includeRowChars;
			}
		}

		public static IMdParameter INDEPENDENT
		{
			[HideFromJava]
			get
			{
				return independent;
			}
		}

		public static IMdParameter INFO_OBJECT
		{
			[HideFromJava]
			get
			{
				return infoObject;
			}
		}

		public static IMdParameter INFO_OBJECT_ATTRIBUTE
		{
			[HideFromJava]
			get
			{
				return infoObjectAttribute;
			}
		}

		public static IMdParameter INFO_OBJECT_ATTRIBUTE_MEMBER
		{
			[HideFromJava]
			get
			{
				return infoObjectAttributeMember;
			}
		}

		public static IMdParameter INFO_OBJECT_MEMBER_VARIABLE
		{
			[HideFromJava]
			get
			{
				return infoObjectMemberVariable;
			}
		}

		public static IMdParameter INITIAL_DRILL_LEVEL
		{
			[HideFromJava]
			get
			{
				return initialDrillLevel;
			}
		}

		public static IMdParameter INTERVAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return intervalSelection;
			}
		}

		/// <summary>
		/// INTERVAL_SELECTION_HIGH_MEMBER and INTERVAL_SELECTION_LOW_MEMBER are separate
		/// definitions. Swapping their backing fields would silently exchange the two interval
		/// bounds for every caller.
		/// </summary>
		public static IMdParameter INTERVAL_SELECTION_HIGH_MEMBER
		{
			[HideFromJava]
			get
			{
				return intervalSelectionHighMember;
			}
		}

		/// <summary>
		/// This is the lower-bound counterpart of INTERVAL_SELECTION_HIGH_MEMBER. Keep both names
		/// mapped to their matching fields.
		/// </summary>
		public static IMdParameter INTERVAL_SELECTION_LOW_MEMBER
		{
			[HideFromJava]
			get
			{
				return intervalSelectionLowMember;
			}
		}

		public static IMdParameter ITEM_CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return itemCharacteristic;
			}
		}

		public static IMdParameter ITEM_INPUT
		{
			[HideFromJava]
			get
			{
				return itemInput;
			}
		}

		public static IMdParameter ITEM_REF
		{
			[HideFromJava]
			get
			{
				return itemRef;
			}
		}

		public static IMdParameter JAVA_CLASS_NAME
		{
			[HideFromJava]
			get
			{
				return javaClassName;
			}
		}

		public static IMdParameter LABEL_VISIBLE
		{
			[HideFromJava]
			get
			{
				return labelVisible;
			}
		}

		public static IMdParameter LESS_EQUAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return lessEqualSelection;
			}
		}

		public static IMdParameter LESS_THAN_SELECTION
		{
			[HideFromJava]
			get
			{
				return lessThanSelection;
			}
		}

		public static IMdParameter LEVEL
		{
			[HideFromJava]
			get
			{
				return level;
			}
		}

		/// <summary>
		/// The singular and list forms, LINKED_DATA_PROVIDER_REF and LINKED_DATA_PROVIDER_REF_LIST,
		/// return different fields. Code that expects one must not be handed the other.
		/// </summary>
		public static IMdParameter LINKED_DATA_PROVIDER_REF
		{
			[HideFromJava]
			get
			{
				return linkedDataProviderRef;
			}
		}

		public static IMdParameter LINKED_DATA_PROVIDER_REF_LIST
		{
			[HideFromJava]
			get
			{
				return linkedDataProviderRefList;
			}
		}

		public static IMdParameter LITERAL
		{
			[HideFromJava]
			get
			{
				return literal;
			}
		}

		public static IMdParameter LITERAL_MEMBER
		{
			[HideFromJava]
			get
			{
				return literalMember;
			}
		}

		public static IMdParameter MEMBER_ACCESS_PROPERTIES
		{
			[HideFromJava]
			get
			{
				return memberAccessProperties;
			}
		}

		public static IMdParameter MEMBER_NAME
		{
			[HideFromJava]
			get
			{
				return memberName;
			}
		}

		public static IMdParameter MEMBER_PRESENTATION
		{
			[HideFromJava]
			get
			{
				return memberPresentation;
			}
		}

		public static IMdParameter MEMBER_PRESENTATION_LIST
		{
			[HideFromJava]
			get
			{
				return memberPresentationList;
			}
		}

		public static IMdParameter MEMBERS_EXIT
		{
			[HideFromJava]
			get
			{
				return membersExit;
			}
		}

		public static IMdParameter NAVIGATIONAL_STATE
		{
			[HideFromJava]
			get
			{
				return navigationalState;
			}
		}

		public static IMdParameter OBJECT_STATE
		{
			[HideFromJava]
			get
			{
				return objectState;
			}
		}

		public static IMdParameter PATTERN_SELECTION
		{
			[HideFromJava]
			get
			{
				return patternSelection;
			}
		}

		public static IMdParameter PRECALCULATED_SET
		{
			[HideFromJava]
			get
			{
				return precalculatedSet;
			}
		}

		public static IMdParameter PRESENTATION_AREA
		{
			[HideFromJava]
			get
			{
				return presentationArea;
			}
		}

		public static IMdParameter RANGE
		{
			[HideFromJava]
			get
			{
				return range;
			}
		}

		public static IMdParameter RANGE_SELECTION
		{
			[HideFromJava]
			get
			{
				return rangeSelection;
			}
		}

		/// <summary>
		/// RANGE_SELECTION_OPERATOR and RANGE_SELECTION_SIGN are distinct definitions even though
		/// both qualify a range selection.
		/// </summary>
		public static IMdParameter RANGE_SELECTION_OPERATOR
		{
			[HideFromJava]
			get
			{
				return rangeSelectionOperator;
			}
		}

		public static IMdParameter RANGE_SELECTION_SIGN
		{
			[HideFromJava]
			get
			{
				return rangeSelectionSign;
			}
		}

		public static IMdParameter RESULT
		{
			[HideFromJava]
			get
			{
				return result;
			}
		}

		public static IMdParameter RESULT_ALIGNMENT
		{
			[HideFromJava]
			get
			{
				return resultAlignment;
			}
		}

		public static IMdParameter RESULT_CALC_BASED_CALC_VALUES
		{
			[HideFromJava]
			get
			{
				return resultCalcBasedCalcValues;
			}
		}

		public static IMdParameter RESULT_CALCULATION
		{
			[HideFromJava]
			get
			{
				return resultCalculation;
			}
		}

		public static IMdParameter RESULT_SET
		{
			[HideFromJava]
			get
			{
				return resultSet;
			}
		}

		public static IMdParameter RESULT_VISIBILITY
		{
			[HideFromJava]
			get
			{
				return resultVisibility;
			}
		}

		public static IMdParameter RRI_RECEIVER
		{
			[HideFromJava]
			get
			{
				return rriReceiver;
			}
		}

		public static IMdParameter SAVE_VARIABLE_VALUES
		{
			[HideFromJava]
			get
			{
				return saveVariableValues;
			}
		}

		public static IMdParameter SCALING_FACTOR
		{
			[HideFromJava]
			get
			{
				return scalingFactor;
			}
		}

		public static IMdParameter SECOND_CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return secondCharacteristic;
			}
		}

		public static IMdParameter SECOND_STRUC_MEMBER
		{
			[HideFromJava]
			get
			{
				return secondStrucMember;
			}
		}

		public static IMdParameter SELECT_OPTION
		{
			[HideFromJava]
			get
			{
				return selectOption;
			}
		}

		public static IMdParameter SELECT_OPTION_LIST
		{
			[HideFromJava]
			get
			{
				return selectOptionList;
			}
		}

		public static IMdParameter SELECTION
		{
			[HideFromJava]
			get
			{
				return selection;
			}
		}

		public static IMdParameter SELECTION_VALIDATE_AUTOCORRECT
		{
			[HideFromJava]
			get
			{
				return selectionValidateAutocorrect;
			}
		}

		public static IMdParameter SELECTION_BINDING
		{
			[HideFromJava]
			get
			{
				return selectionBinding;
			}
		}

		public static IMdParameter SELECTION_BINDING_TYPE
		{
			[HideFromJava]
			get
			{
				return selectionBindingType;
			}
		}

		public static IMdParameter SELECTION_BINDINGS
		{
			[HideFromJava]
			get
			{
				return selectionBindings;
			}
		}

		public static IMdParameter SELECTION_INPUT_STRING
		{
			[HideFromJava]
			get
			{
				return selectionInputString;
			}
		}

		public static IMdParameter SELECTIONS
		{
			[HideFromJava]
			get
			{
				return selections;
			}
		}

		public static IMdParameter SELECTOR_INITIAL_STATE
		{
			[HideFromJava]
			get
			{
				return selectorInitialState;
			}
		}

		public static IMdParameter SIGN_PRESENTATION
		{
			[HideFromJava]
			get
			{
				return signPresentation;
			}
		}

		public static IMdParameter SINGLE_MEMBER
		{
			[HideFromJava]
			get
			{
				return singleMember;
			}
		}

		public static IMdParameter SINGLE_MEMBER_EXIT
		{
			[HideFromJava]
			get
			{
				return singleMemberExit;
			}
		}

		public static IMdParameter SINGLE_MEMBER_SELECTION
		{
			[HideFromJava]
			get
			{
				return singleMemberSelection;
			}
		}

		public static IMdParameter SORT_BY_ATTRIBUTE_MEMBER
		{
			[HideFromJava]
			get
			{
				return sortByAttributeMember;
			}
		}

		public static IMdParameter SORT_BY_CHARACTERISTIC_MEMBER
		{
			[HideFromJava]
			get
			{
				return sortByCharacteristicMember;
			}
		}

		public static IMdParameter SORT_BY_DEFAULT
		{
			[HideFromJava]
			get
			{
				return sortByDefault;
			}
		}

		public static IMdParameter SORT_BY_HIERARCHY
		{
			[HideFromJava]
			get
			{
				return sortByHierarchy;
			}
		}

		public static IMdParameter SORT_BY_SELECTION
		{
			[HideFromJava]
			get
			{
				return sortBySelection;
			}
		}

		public static IMdParameter SORT_BY_VALUE
		{
			[HideFromJava]
			get
			{
				return sortByValue;
			}
		}

		public static IMdParameter SORT_TARGET
		{
			[HideFromJava]
			get
			{
				return sortTarget;
			}
		}

		public static IMdParameter SORTED_ALPHABETICALLY
		{
			[HideFromJava]
			get
			{
				return sortedAlphabetically;
			}
		}

		public static IMdParameter SORTING_TYPE
		{
			[HideFromJava]
			get
			{
				return sortingType;
			}
		}

		public static IMdParameter STRUCTURE_CONTEXT_LIST
		{
			[HideFromJava]
			get
			{
				return structureContextList;
			}
		}

		public static IMdParameter TARGET_CURRENCY
		{
			[HideFromJava]
			get
			{
				return targetCurrency;
			}
		}

		/// <summary>
		/// TARGET_DATA_PROVIDER_REF and its _LIST variant follow the same singular/list split as
		/// the linked data provider pair.
		/// </summary>
		public static IMdParameter TARGET_DATA_PROVIDER_REF
		{
			[HideFromJava]
			get
			{
				return targetDataProviderRef;
			}
		}

		public static IMdParameter TARGET_DATA_PROVIDER_REF_LIST
		{
			[HideFromJava]
			get
			{
				return targetDataProviderRefList;
			}
		}

		public static IMdParameter TEXT_VARIABLE
		{
			[HideFromJava]
			get
			{
				return textVariable;
			}
		}

		public static IMdParameter TRANSLATION_MODE
		{
			[HideFromJava]
			get
			{
				return translationMode;
			}
		}

		public static IMdParameter VALUE_SET_VARIABLE
		{
			[HideFromJava]
			get
			{
				return valueSetVariable;
			}
		}

		/// <summary>
		/// VAR_OPERATOR, VAR_SIGN, VAR_TYPE and VAR_VALUE each return their own field. They are not
		/// aliases of the longer VARIABLE_* properties further down, which have separate backing
		/// fields.
		/// </summary>
		public static IMdParameter VAR_OPERATOR
		{
			[HideFromJava]
			get
			{
				return varOperator;
			}
		}

		public static IMdParameter VAR_SIGN
		{
			[HideFromJava]
			get
			{
				return varSign;
			}
		}

		public static IMdParameter VAR_TYPE
		{
			[HideFromJava]
			get
			{
				return varType;
			}
		}

		public static IMdParameter VAR_VALUE
		{
			[HideFromJava]
			get
			{
				return varValue;
			}
		}

		/// <summary>
		/// VAR_VALUE_HIGH_EXT and VAR_VALUE_LOW_EXT form a high/low pair like the interval members.
		/// Each must keep returning its own field.
		/// </summary>
		public static IMdParameter VAR_VALUE_HIGH_EXT
		{
			[HideFromJava]
			get
			{
				return varValueHighExt;
			}
		}

		public static IMdParameter VAR_VALUE_LOW_EXT
		{
			[HideFromJava]
			get
			{
				return varValueLowExt;
			}
		}

		public static IMdParameter VARIABLE
		{
			[HideFromJava]
			get
			{
				return variable;
			}
		}

		public static IMdParameter VARIABLE_INPUT_STRING
		{
			[HideFromJava]
			get
			{
				return variableInputString;
			}
		}

		public static IMdParameter VARIABLE_SCREEN
		{
			[HideFromJava]
			get
			{
				return variableScreen;
			}
		}

		public static IMdParameter VARIABLE_SUBMIT_TARGET
		{
			[HideFromJava]
			get
			{
				return variableSubmitTarget;
			}
		}

		/// <summary>
		/// VARIABLE_TYPE returns variableType, while VAR_TYPE returns varType. Renaming one to
		/// match the other would merge two separate definitions.
		/// </summary>
		public static IMdParameter VARIABLE_TYPE
		{
			[HideFromJava]
			get
			{
				return variableType;
			}
		}

		public static IMdParameter VARIABLE_VALUE
		{
			[HideFromJava]
			get
			{
				return variableValue;
			}
		}

		public static IMdParameter VARIABLE_VALUES
		{
			[HideFromJava]
			get
			{
				return variableValues;
			}
		}

		public static IMdParameter VARIABLE_VARIANT
		{
			[HideFromJava]
			get
			{
				return variableVariant;
			}
		}

		public static IMdParameter ZERO_PRESENTATION
		{
			[HideFromJava]
			get
			{
				return zeroPresentation;
			}
		}

		/// <summary>
		/// ZERO_PRESENTATION and ZERO_PRESENTATION_STRING are separate definitions with separate
		/// fields.
		/// </summary>
		public static IMdParameter ZERO_PRESENTATION_STRING
		{
			[HideFromJava]
			get
			{
				return zeroPresentationString;
			}
		}

		public static IMdParameter REDIRECT_URL
		{
			[HideFromJava]
			get
			{
				return redirectUrl;
			}
		}
	}
}
