using System;
using pritatix;
using pritatix.lang;
using bali.collection;
using bali.framework;
using BaliType = bali.type.Type;
using BaliObject = pritatix.lang.Object;

namespace dramevel.ip.bi.web.metadata.v070
{
    public  partial class SharedMetadataParameter:  pritatix.lang.Object 
     {
        /// <summary>
        /// Every property in this class only returns a stored static reference and builds nothing,
        /// so all callers get the very same descriptor object on each read. Code that keys on a
        /// descriptor can therefore rely on reference identity as long as the backing fields are
        /// not reassigned.
        /// </summary>
        public static IMetadataParameter ADV_PROPERTIES_LIST
		{
			get {
				// Reading this property has no side effects and allocates nothing, so it may be
				// read repeatedly or from several threads without any per-call cost.
				return advPropertiesList;
			}
		}
    
        public static IMetadataParameter GROUP_DESC
		{
			get {
				return groupDesc;
			}
		}
    
        public static IMetadataParameter GROUP_CONTAINER
		{
			get {
				return groupContainer;
			}
		}
    
        public static IMetadataParameter PROP_SET_MATRIX
		{
			get {
				return propSetMatrix;
			}
		}
    
        public static IMetadataParameter PROPERTIES_SET
		{
			get {
				return propertiesSet;
			}
		}
    
        public static IMetadataParameter PROPERTIES_GROUP_DISPLAY
		{
			get {
				return propertiesGroupDisplay;
			}
		}
    
        public static IMetadataParameter PROPERTIES_INITIAL_TAB
		{
			get {
				return propertiesInitialTab;
			}
		}
    
        public static IMetadataParameter TITLE_STANDARD
		{
			get {
				return titleStandard;
			}
		}
    
        public static IMetadataParameter PROP_TITLE
		{
			get {
				return propTitle;
			}
		}
    
        public static IMetadataParameter RESULT_VISIBILITY
		{
			get {
				return resultVisibility;
			}
		}
    
        /// <summary>
        /// CONDITION and CONDITION_STATE are separate descriptors, and each returns its own field.
        /// Do not use one where the other is expected just because the names are alike.
        /// </summary>
        public static IMetadataParameter CONDITION
		{
			get {
				return condition;
			}
		}
    
        /// <summary>
        /// EXCEPTION here is a metadata descriptor, not a thrown .NET exception. Its getter never
        /// throws.
        /// </summary>
        public static IMetadataParameter EXCEPTION
		{
			get {
				return exception;
			}
		}
    
        public static IMetadataParameter OBJECT_STATE
		{
			get {
				return objectState;
			}
		}
    
        public static IMetadataParameter PRESENTATION_AREA
		{
			get {
				return presentationArea;
			}
		}
    
        /// <summary>
        /// The SORT_BY_* properties and SORTING_TYPE each return a distinct field. Adding a new
        /// sort kind means adding a field and a matching getter in the same pattern.
        /// </summary>
        public static IMetadataParameter SORT_BY_DEFAULT
		{
			get {
				return sortByDefault;
			}
		}
    
        public static IMetadataParameter SORT_BY_CHARACTERISTIC_MEMBER
		{
			get {
				return sortByCharacteristicMember;
			}
		}
    
        public static IMetadataParameter SORT_BY_ATTRIBUTE_MEMBER
		{
			get {
				return sortByAttributeMember;
			}
		}
    
        public static IMetadataParameter SORT_BY_VALUE
		{
			get {
				return sortByValue;
			}
		}
    
        public static IMetadataParameter SORT_BY_SELECTION
		{
			get {
				return sortBySelection;
			}
		}
    
        public static IMetadataParameter SORT_BY_HIERARCHY
		{
			get {
				return sortByHierarchy;
			}
		}
    
        public static IMetadataParameter SORTING_TYPE
		{
			get {
				return sortingType;
			}
		}
    
        public static IMetadataParameter DECIMAL_PLACES
		{
			get {
				return decimalPlaces;
			}
		}
    
        public static IMetadataParameter SCALING_FACTOR
		{
			get {
				return scalingFactor;
			}
		}
    
        public static IMetadataParameter EMPHASIZED
		{
			get {
				return emphasized;
			}
		}
    
        public static IMetadataParameter CUMULATION
		{
			get {
				return cumulation;
			}
		}
    
        public static IMetadataParameter DETAIL_CALCULATION
		{
			get {
				return detailCalculation;
			}
		}
    
        public static IMetadataParameter DETAIL_CALCULATION_DIRECTION
		{
			get {
				return detailCalculationDirection;
			}
		}
    
        public static IMetadataParameter APPLY_DETAIL_CALC_TO_RESULTS
		{
			get {
				return applyDetailCalcToResults;
			}
		}
    
        public static IMetadataParameter RESULT_CALCULATION
		{
			get {
				return resultCalculation;
			}
		}
    
        public static IMetadataParameter RESULT_CALC_BASED_CALC_VALUES
		{
			get {
				return resultCalcBasedCalcValues;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_INDEPENDENT
		{
			get {
				return drillContextIndependent;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_DETAILS_ON_ROWS
		{
			get {
				return drillContextDetailsOnRows;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_DETAILS_ON_COLUMNS
		{
			get {
				return drillContextDetailsOnColumns;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_CHARACTERISTICS
		{
			get {
				return drillContextCharacteristics;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_ALL_COMBINED
		{
			get {
				return drillContextAllCombined;
			}
		}
    
        /// <summary>
        /// DRILL_CONTEXT is distinct from the five DRILL_CONTEXT_* descriptors above it. It is not
        /// derived from or combined with them by this code.
        /// </summary>
        public static IMetadataParameter DRILL_CONTEXT
		{
			get {
				return drillContext;
			}
		}
    
        public static IMetadataParameter CONDITION_STATE
		{
			get {
				return conditionState;
			}
		}
    
        /// <summary>
        /// Each OPERATOR_* property returns its own field, so two operators never share one
        /// descriptor instance.
        /// </summary>
        public static IMetadataParameter OPERATOR_EQUAL
		{
			get {
				return operatorEqual;
			}
		}
    
        public static IMetadataParameter OPERATOR_NOT_EQUAL
		{
			get {
				return operatorNotEqual;
			}
		}
    
        public static IMetadataParameter OPERATOR_GREATER_THAN
		{
			get {
				return operatorGreaterThan;
			}
		}
    
        public static IMetadataParameter OPERATOR_GREATER_EQUAL
		{
			get {
				return operatorGreaterEqual;
			}
		}
    
        public static IMetadataParameter OPERATOR_LESS_THAN
		{
			get {
				return operatorLessThan;
			}
		}
    
        public static IMetadataParameter OPERATOR_LESS_EQUAL
		{
			get {
				return operatorLessEqual;
			}
		}
    
        public static IMetadataParameter OPERATOR_TOP_COUNT
		{
			get {
				return operatorTopCount;
			}
		}
    
        public static IMetadataParameter OPERATOR_BOTTOM_COUNT
		{
			get {
				return operatorBottomCount;
			}
		}
    
        public static IMetadataParameter OPERATOR_TOP_SUM
		{
			get {
				return operatorTopSum;
			}
		}
    
        public static IMetadataParameter OPERATOR_BOTTOM_SUM
		{
			get {
				return operatorBottomSum;
			}
		}
    
        public static IMetadataParameter OPERATOR_TOP_PERCENTAGE
		{
			get {
				return operatorTopPercentage;
			}
		}
    
        public static IMetadataParameter OPERATOR_BOTTOM_PERCENTAGE
		{
			get {
				return operatorBottomPercentage;
			}
		}
    
        /// <summary>
        /// LOW_VALUE and HIGH_VALUE are independent descriptors. No ordering between them is
        /// checked in this class.
        /// </summary>
        public static IMetadataParameter LOW_VALUE
		{
			get {
				return lowValue;
			}
		}
    
        public static IMetadataParameter HIGH_VALUE
		{
			get {
				return highValue;
			}
		}
    
        public static IMetadataParameter OPERATOR_BETWEEN
		{
			get {
				return operatorBetween;
			}
		}
    
        public static IMetadataParameter OPERATOR_NOT_BETWEEN
		{
			get {
				return operatorNotBetween;
			}
		}
    
        public static IMetadataParameter DATA_CELL_CONDITION_OPERATION
		{
			get {
				return dataCellConditionOperation;
			}
		}
    
        public static IMetadataParameter DATA_CELL_CONDITION
		{
			get {
				return dataCellCondition;
			}
		}
    
        public static IMetadataParameter DATA_CELL_CONDITIONS
		{
			get {
				return dataCellConditions;
			}
		}
    
        public static IMetadataParameter EVALUATION_AFTER_CALCULATION
		{
			get {
				return evaluationAfterCalculation;
			}
		}
    
        public static IMetadataParameter APPLY_ALERT_LVL_TO_DATA_CELLS
		{
			get {
				return applyAlertLvlToDataCells;
			}
		}
    
        public static IMetadataParameter AXIS_TO_APPLY_ALERT_LEVELS
		{
			get {
				return axisToApplyAlertLevels;
			}
		}
    
        public static IMetadataParameter ALERT_LEVEL
		{
			get {
				return alertLevel;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_SINGLE_MEMBER
		{
			get {
				return characteristicContextSingleMember;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_RESULT
		{
			get {
				return characteristicContextResult;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_LEVEL
		{
			get {
				return characteristicContextLevel;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_ANY
		{
			get {
				return characteristicContextAny;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_OPT
		{
			get {
				return characteristicContextOpt;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_TYPE
		{
			get {
				return characteristicContextType;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT
		{
			get {
				return characteristicContext;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_LIST
		{
			get {
				return characteristicContextList;
			}
		}
    
        public static IMetadataParameter COMPARISON_OPERATION
		{
			get {
				return comparisonOperation;
			}
		}
    
        public static IMetadataParameter EXCEPTION_THRESHOLD
		{
			get {
				return exceptionThreshold;
			}
		}
    
        public static IMetadataParameter EXCEPTION_THRESHOLD_LIST
		{
			get {
				return exceptionThresholdList;
			}
		}
    
        public static IMetadataParameter ALL_MEMBERS
		{
			get {
				return allMembers;
			}
		}
    
        public static IMetadataParameter STRUCTURE_CONTEXT_MEMBER
		{
			get {
				return structureContextMember;
			}
		}
    
        public static IMetadataParameter STRUCTURE_CONTEXT_TARGET
		{
			get {
				return structureContextTarget;
			}
		}
    
        public static IMetadataParameter STRUCTURE_CONTEXT
		{
			get {
				return structureContext;
			}
		}
    
        public static IMetadataParameter STRUCTURE_CONTEXT_LIST
		{
			get {
				return structureContextList;
			}
		}
    
        public static IMetadataParameter MEMBER_PRESENTATION_LIST
		{
			get {
				return memberPresentationList;
			}
		}
    
        public static IMetadataParameter ATTRIBUTE_LIST
		{
			get {
				return attributeList;
			}
		}
    
        public static IMetadataParameter EXPORT_FORMAT
		{
			get {
				return exportFormat;
			}
		}
    
        public static IMetadataParameter REDIRECT_URL
		{
			get {
				return redirectUrl;
			}
		}
    
        public static IMetadataParameter SHOW_SELECTION_PROPERTIES
		{
			get {
				return showSelectionProperties;
			}
		}
    
        public static IMetadataParameter SIGN_PRESENTATION
		{
			get {
				return signPresentation;
			}
		}
    
        public static IMetadataParameter ZERO_PRESENTATION
		{
			get {
				return zeroPresentation;
			}
		}
    
        public static IMetadataParameter ZERO_PRESENTATION_STRING
		{
			get {
				return zeroPresentationString;
			}
		}
    
        public static IMetadataParameter TARGET_DATA_AREA_REF
		{
			get {
				return targetDataAreaRef;
			}
		}
    
        public static IMetadataParameter TARGET_VARIABLE_CONTAINER_REF
		{
			get {
				return targetVariableContainerRef;
			}
		}
    
        public static IMetadataParameter PLANNING_FUNCTION
		{
			get {
				return planningFunction;
			}
		}
    
        public static IMetadataParameter PLANNING_SEQUENCE
		{
			get {
				return planningSequence;
			}
		}
    
        public static IMetadataParameter DATA_PROVIDER_CHARACTERISTIC
		{
			get {
				return dataProviderCharacteristic;
			}
		}
    
        public static IMetadataParameter DATA_PROVIDER_RESULT_SET
		{
			get {
				return dataProviderResultSet;
			}
		}
    
        public static IMetadataParameter ITEM_CHARACTERISTIC
		{
			get {
				return itemCharacteristic;
			}
		}
    
        public static IMetadataParameter ITEM_INPUT
		{
			get {
				return itemInput;
			}
		}
    
        public static IMetadataParameter INFO_OBJECT_MEMBER_VARIABLE
		{
			get {
				return infoObjectMemberVariable;
			}
		}
    
        public static IMetadataParameter FORMULA_VARIABLE
		{
			get {
				return formulaVariable;
			}
		}
    
        public static IMetadataParameter VARIABLE_INPUT_STRING
		{
			get {
				return variableInputString;
			}
		}
    
        public static IMetadataParameter TEXT_VARIABLE
		{
			get {
				return textVariable;
			}
		}
    
        public static IMetadataParameter HIERARCHY_VARIABLE
		{
			get {
				return hierarchyVariable;
			}
		}
    
        public static IMetadataParameter VALUE_SET_VARIABLE
		{
			get {
				return valueSetVariable;
			}
		}
    
        public static IMetadataParameter VARIABLE
		{
			get {
				return variable;
			}
		}
    
        public static IMetadataParameter VARIABLE_SCREEN
		{
			get {
				return variableScreen;
			}
		}
    
        public static IMetadataParameter SELECTION_BINDING_TYPE
		{
			get {
				return selectionBindingType;
			}
		}
    
        public static IMetadataParameter SELECTION_BINDING
		{
			get {
				return selectionBinding;
			}
		}
    
        public static IMetadataParameter SELECTION_BINDINGS
		{
			get {
				return selectionBindings;
			}
		}
    
        public static IMetadataParameter VARIABLE_VARIANT
		{
			get {
				return variableVariant;
			}
		}
    
        public static IMetadataParameter VARIABLE_TYPE
		{
			get {
				return variableType;
			}
		}
    
        public static IMetadataParameter VARIABLE_VALUE
		{
			get {
				return variableValue;
			}
		}
    
        public static IMetadataParameter VARIABLE_VALUES
		{
			get {
				return variableValues;
			}
		}
    
        public static IMetadataParameter PROCESS_CHAIN
		{
			get {
				return processChain;
			}
		}
    
        public static IMetadataParameter SYNCHRONOUS
		{
			get {
				return synchronous;
			}
		}
    
        public static IMetadataParameter TRANSLATION_MODE
		{
			get {
				return translationMode;
			}
		}
    
        public static IMetadataParameter TARGET_CURRENCY
		{
			get {
				return targetCurrency;
			}
		}
    
        public static IMetadataParameter APPLY_DEFAULT_TRANSLATION
		{
			get {
				return applyDefaultTranslation;
			}
		}
    
        public static IMetadataParameter DISPLAY_SINGLE_FILTER_ENTRY
		{
			get {
				return displaySingleFilterEntry;
			}
		}
    
        public static IMetadataParameter FULL
		{
			get {
				return full;
			}
		}
    
        public static IMetadataParameter TEMPLATE_PERSISTENCY
		{
			get {
				return templatePersistency;
			}
		}
    
        public static IMetadataParameter DATAPROVIDER_PERSISTENCY
		{
			get {
				return dataProviderPersistency;
			}
		}
    
        public static IMetadataParameter OPEN_SAVE_DIALOG_LAYOUT
		{
			get {
				return openSaveDialogLayout;
			}
		}
    
        public static IMetadataParameter DROP_TYPE
		{
			get {
				return dropType;
			}
		}
    
        public static IMetadataParameter DROP_TAG
		{
			get {
				return dropTag;
			}
		}
    
        /// <summary>
        /// These drag-and-drop identifiers use run-together upper-case names without underscores,
        /// unlike most other properties. Keep the names as they are, because callers bind to the
        /// exact property name.
        /// </summary>
        public static IMetadataParameter DROPOBJECTID
		{
			get {
				return dropObjectId;
			}
		}
    
        public static IMetadataParameter DROPOBJECTITEMID
		{
			get {
				return dropObjectItemId;
			}
		}
    
        public static IMetadataParameter DRAGOBJECTID
		{
			get {
				return dragObjectId;
			}
		}
    
        public static IMetadataParameter DRAGOBJECTITEMID
		{
			get {
				return dragObjectItemId;
			}
		}
    
        public static IMetadataParameter NODEID
		{
			get {
				return nodeId;
			}
		}
    
        public static IMetadataParameter TREEID
		{
			get {
				return treeId;
			}
		}
    
        /// <summary>
        /// KEY is a descriptor like the rest and holds no key material.
        /// </summary>
        public static IMetadataParameter KEY
		{
			get {
				return key;
			}
		}
    
        public static IMetadataParameter CONTROLID
		{
			get {
				return controlId;
			}
		}
    
        public static IMetadataParameter TABSTRIPID
		{
			get {
				return tabstripId;
			}
		}
    
        public static IMetadataParameter CURRENTINDEX
		{
			get {
				return currentIndex;
			}
		}
    
        public static IMetadataParameter NEWACTIVEINDEX
		{
			get {
				return newActiveIndex;
			}
		}
    
        /// <summary>
        /// The FROM/TO pairs are separate descriptors. This class does not check or enforce any
        /// bounds between them.
        /// </summary>
        public static IMetadataParameter DATA_COLUMN_FROM
		{
			get {
				return dataColumnFrom;
			}
		}
    
        public static IMetadataParameter DATA_COLUMN_TO
		{
			get {
				return dataColumnTo;
			}
		}
    
        public static IMetadataParameter DATA_ROW_FROM
		{
			get {
				return dataRowFrom;
			}
		}
    
        public static IMetadataParameter DATA_ROW_TO
		{
			get {
				return dataRowTo;
			}
		}
    
        public static IMetadataParameter NEW_ACTIVE_STATE
		{
			get {
				return newActiveState;
			}
		}
    
        public static IMetadataParameter PAGING_TYPE_COLUMNS
		{
			get {
				return pagingTypeColumns;
			}
		}
    
        public static IMetadataParameter PAGING_TYPE_ROWS
		{
			get {
				return pagingTypeRows;
			}
		}
    
        public static IMetadataParameter USE_SCROLLBARS
		{
			get {
				return useScrollbars;
			}
		}
    
        public static IMetadataParameter PAGING_AREA_TOP_VISIBLE
		{
			get {
				return pagingAreaTopVisible;
			}
		}
    
        public static IMetadataParameter PAGING_AREA_BOTTOM_VISIBLE
		{
			get {
				return pagingAreaBottomVisible;
			}
		}
    
        public static IMetadataParameter BLOCK_COLUMNS_SIZE
		{
			get {
				return blockColumnsSize;
			}
		}
    
        public static IMetadataParameter BLOCK_COLUMNS_STEP_SIZE
		{
			get {
				return blockColumnsStepSize;
			}
		}
    
        public static IMetadataParameter BLOCK_ROWS_SIZE
		{
			get {
				return blockRowsSize;
			}
		}
    
        public static IMetadataParameter BLOCK_ROWS_STEP_SIZE
		{
			get {
				return blockRowsStepSize;
			}
		}
    
        public static IMetadataParameter AIM_AUTOMATIC
		{
			get {
				return aimAutomatic;
			}
		}
    
        public static IMetadataParameter AIM_STANDARD_GRID
		{
			get {
				return aimStandardGrid;
			}
		}
    
        public static IMetadataParameter AIM_PLAIN_HTML
		{
			get {
				return aimPlainHtml;
			}
		}
    
        public static IMetadataParameter ANALYSIS_ITEM_MODE
		{
			get {
				return analysisItemMode;
			}
		}
    
        public static IMetadataParameter IMAGE
		{
			get {
				return image;
			}
		}
    
        /// <summary>
        /// The property is named STRING, but its backing field is stringParameter, probably because
        /// "string" is a C# keyword. Renaming either one breaks the link between them.
        /// </summary>
        public static IMetadataParameter STRING
		{
			get {
				return stringParameter;
			}
		}
    
        /// <summary>
        /// INTEGER and BOOLEAN are descriptors named after value kinds. They return metadata
        /// objects, not primitive values.
        /// </summary>
        public static IMetadataParameter INTEGER
		{
			get {
				return integer;
			}
		}
    
        public static IMetadataParameter BOOLEAN
		{
			get {
				return boolean;
			}
		}
    
        /// <summary>
        /// The MOD_* properties each return their own field. Their order in this file carries no
        /// meaning for callers.
        /// </summary>
        public static IMetadataParameter MOD_PARAM_INNER_VALUE
		{
			get {
				return modParamInnerValue;
			}
		}
    
        public static IMetadataParameter MOD_VALUE_ARRAY
		{
			get {
				return modValueArray;
			}
		}
    
        public static IMetadataParameter MOD_PARAM_VALUE
		{
			get {
				return modParamValue;
			}
		}
    
        public static IMetadataParameter MOD_PLACEHOLDER_LIST
		{
			get {
				return modPlaceholderList;
			}
		}
    
        public static IMetadataParameter MOD_PARAM_NAME
		{
			get {
				return modParamName;
			}
		}
    
        public static IMetadataParameter MOD_PARAMETER
		{
			get {
				return modParameter;
			}
		}
    
        public static IMetadataParameter MOD_PARAMETER_LIST
		{
			get {
				return modParameterList;
			}
		}
    
        public static IMetadataParameter MOD_REFERENCE
		{
			get {
				return modReference;
			}
		}
    
        public static IMetadataParameter MOD_GENERIC_MODULE
		{
			get {
				return modGenericModule;
			}
		}
    
        public static IMetadataParameter MOD_SELECT
		{
			get {
				return modSelect;
			}
		}
    
        public static IMetadataParameter MOD_ALIAS
		{
			get {
				return modAlias;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_GENERIC
		{
			get {
				return modIncludeGeneric;
			}
		}
    
        /// <summary>
        /// Each export include (CSV, PostScript, PCL, PDF, Excel, HTML) has its own descriptor.
        /// Supporting a new format needs a new field and getter here.
        /// </summary>
        public static IMetadataParameter MOD_INCLUDE_CSV
		{
			get {
				return modIncludeCsv;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_POSTSCRIPT
		{
			get {
				return modIncludePostscript;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_PCL
		{
			get {
				return modIncludePcl;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_PDF
		{
			get {
				return modIncludePdf;
			}
		}
    
        /// <summary>
        /// MOD_INCLUDE_EXCEL_2K and MOD_INCLUDE_EXCEL return different fields and are not aliases
        /// of each other.
        /// </summary>
        public static IMetadataParameter MOD_INCLUDE_EXCEL_2K
		{
			get {
				return modIncludeExcel2k;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_EXCEL
		{
			get {
				return modIncludeExcel;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_HTML
		{
			get {
				return modIncludeHtml;
			}
		}
    
        public static IMetadataParameter MOD_CLIENT_SELECTIONS
		{
			get {
				return modClientSelections;
			}
		}
    
        public static IMetadataParameter MOD_TARGETS
		{
			get {
				return modTargets;
			}
		}
    
        public static IMetadataParameter MOD_SINGLE_MODULE
		{
			get {
				return modSingleModule;
			}
		}
    
        public static IMetadataParameter MOD_MODULE_LIST
		{
			get {
				return modModuleList;
			}
		}
    
        public static IMetadataParameter MODIFICATION
		{
			get {
				return modification;
			}
		}
    
        public static IMetadataParameter EXCEPTION_RENDERING
		{
			get {
				return exceptionRendering;
			}
		}
    
        public static IMetadataParameter ALTERNATE_STYLES
		{
			get {
				return alternateStyles;
			}
		}
    
        public static IMetadataParameter REPEATED_TEXTS_DISPLAYED
		{
			get {
				return repeatedTextsDisplayed;
			}
		}
    
        public static IMetadataParameter ROW_HEADER_VISIBLE
		{
			get {
				return rowHeaderVisible;
			}
		}
    
        public static IMetadataParameter COLUMN_HEADER_VISIBLE
		{
			get {
				return columnHeaderVisible;
			}
		}
    
        public static IMetadataParameter DATA_CELLS_VISIBLE
		{
			get {
				return dataCellsVisible;
			}
		}
    
        public static IMetadataParameter SCALING_FACTORS_VISIBLE
		{
			get {
				return scalingFactorsVisible;
			}
		}
    
        public static IMetadataParameter PLANNING_ENABLED
		{
			get {
				return planningEnabled;
			}
		}
    
        public static IMetadataParameter DOCUMENT_ICONS_METADATA
		{
			get {
				return documentIconsMetadata;
			}
		}
    
        public static IMetadataParameter DOCUMENT_ICONS_MASTERDATA
		{
			get {
				return documentIconsMasterdata;
			}
		}
    
        public static IMetadataParameter DOCUMENT_ICONS_DATA
		{
			get {
				return documentIconsData;
			}
		}
    
        public static IMetadataParameter NEW_LINES_COUNT
		{
			get {
				return newLinesCount;
			}
		}
    
        public static IMetadataParameter NEW_LINES_POSITION
		{
			get {
				return newLinesPosition;
			}
		}
    
        /// <summary>
        /// MULTIPLE, SINGLE and SINGLE_WITH_COMMAND are three separate descriptors. Nothing in this
        /// class makes them mutually exclusive.
        /// </summary>
        public static IMetadataParameter MULTIPLE
		{
			get {
				return multiple;
			}
		}
    
        public static IMetadataParameter SINGLE
		{
			get {
				return single;
			}
		}
    
        public static IMetadataParameter SINGLE_WITH_COMMAND
		{
			get {
				return singleWithCommand;
			}
		}
    
        public static IMetadataParameter SELECT_ROWS
		{
			get {
				return selectRows;
			}
		}
    
        public static IMetadataParameter SELECT_COLUMNS
		{
			get {
				return selectColumns;
			}
		}
    
     }
}
