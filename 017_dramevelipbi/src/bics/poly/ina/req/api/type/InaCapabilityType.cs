/*
 * Defines a fixed set of 101 capability constants as a Java-style enum that runs on .NET through
 * IKVM. Each constant pairs an upper-case enum name and an ordinal, kept by java.lang.Enum, with a
 * separate capability string that getName() returns. The static constructor creates every instance
 * once, in ordinal order 0 to 100, stores each in its own static field, and then gathers them all
 * into allValues. The upper-case static properties are the .NET-side accessors for those fields.
 * values() and valueOf(string) give the usual Java enum lookups by position and by enum name.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.ina.req.api.type
{
    /// <summary>
    /// Records the Java generic signature Enum&lt;InaCapabilityType&gt;, so the Java side sees this
    /// class as an enum over itself; the Modifiers attribute adds the Java flags, including Enum
    /// and Final.
    /// </summary>
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class InaCapabilityType : java.lang.Enum
    {
        /// <summary>
        /// Each of these static fields is assigned exactly once by the static constructor and is
        /// read back through the upper-case property of the same constant; this one gets ordinal 0.
        /// </summary>
        internal static InaCapabilityType capabilityValuesRounded;

        internal static InaCapabilityType capabilitySemanticalErrorType;

        internal static InaCapabilityType capabilityMetaDataSemanticType;

        internal static InaCapabilityType capabilityMetaDataDimGroup;

        internal static InaCapabilityType capabilityIsVirtualDescription;

        internal static InaCapabilityType capabilityMetaDataDimOthers;

        internal static InaCapabilityType capabilityMetaDataDisplayAttribute;

        internal static InaCapabilityType capabilityBugFixDimensionTypeTime;

        /// <summary>
        /// Gets ordinal 8. It shares the capability string "MetadataHierarchyStructure" with
        /// capabilityHierarchyStructure, so getName() alone cannot tell the two apart.
        /// </summary>
        internal static InaCapabilityType capabilityMetaDataHierStructure;

        internal static InaCapabilityType capabilityMetaDataIsModeled;

        /// <summary>
        /// Gets ordinal 10 and the string "SupportsEncodedResultSet2". This differs from
        /// supportsEncodedResultset, which gets "SupportsEncodedResultSet" without the trailing
        /// digit.
        /// </summary>
        internal static InaCapabilityType capabilityRsEncodedResultSet;

        internal static InaCapabilityType capabilityRsSetOperand;

        internal static InaCapabilityType capabilityDataCategory;

        internal static InaCapabilityType capabilityRsCellMeasure;

        /// <summary>
        /// Gets ordinal 14. It carries the same capability string as
        /// capabilityMetaDataHierStructure at ordinal 8.
        /// </summary>
        internal static InaCapabilityType capabilityHierarchyStructure;

        internal static InaCapabilityType attributeHierarchyUniqueFields;

        internal static InaCapabilityType capabilityHierarchyTextName;

        internal static InaCapabilityType capabilityHierarchyDeltaDrill;

        internal static InaCapabilityType technicalAxis;

        internal static InaCapabilityType hierarchyLevel;

        internal static InaCapabilityType returnedDataSelection;

        /// <summary>
        /// Holds the constant whose capability string is "SP9", at ordinal 21.
        /// </summary>
        internal static InaCapabilityType tmpSp9;

        internal static InaCapabilityType capabilityMetaDataRepositorySuffix;

        internal static InaCapabilityType inputReadiness;

        internal static InaCapabilityType sortNewValues;

        internal static InaCapabilityType dataEntryOnUnbooked;

        internal static InaCapabilityType capabilityHierarchyTrapezoidFilter;

        internal static InaCapabilityType capabilityHierarchyDataExclFilter;

        internal static InaCapabilityType capabilityUniqueAttributeNames;

        /// <summary>
        /// Gets ordinal 29. It shares "SupportsHierarchySelectionAsFlatSelection" with
        /// supportsHierarchySelectionAsFlatSelection at ordinal 93.
        /// </summary>
        internal static InaCapabilityType capabilitySupportsHierarchySelectionAsFlatSelection;

        internal static InaCapabilityType returnResultSetSizeWhenLimitExceeded;

        internal static InaCapabilityType expandHierarchyBottomUp;

        internal static InaCapabilityType cubeBlending;

        internal static InaCapabilityType cubeBlendingStructureMembers;

        internal static InaCapabilityType capabilityMdsExpression;

        internal static InaCapabilityType customDimensionFilterCapabilities;

        internal static InaCapabilityType ignoreUnitValueInAggregation;

        internal static InaCapabilityType capabilitySortNullAsSmallest;

        internal static InaCapabilityType capabilitySupportExtendedSort;

        internal static InaCapabilityType epmVersion;

        internal static InaCapabilityType accountDimension;

        internal static InaCapabilityType epmVersionDimension;

        internal static InaCapabilityType exceptionAggregationDimsAndFormulas;

        internal static InaCapabilityType metadataDimensionCanBeAggregated;

        internal static InaCapabilityType virtualDataSourceStructureMembers;

        internal static InaCapabilityType resultSetInterval;

        internal static InaCapabilityType submitReturnsVariableValues;

        internal static InaCapabilityType zeroSuppression;

        internal static InaCapabilityType attributeHierarchyHierarchyFields;

        internal static InaCapabilityType hierarchyNavigationCounter;

        internal static InaCapabilityType newValuesExtendedFormat;

        internal static InaCapabilityType qDataCells;

        internal static InaCapabilityType supplements;

        internal static InaCapabilityType hierarchyNameVariable;

        internal static InaCapabilityType fastPath;

        internal static InaCapabilityType newValuesImplicitUnlock;

        internal static InaCapabilityType extHierarchy;

        internal static InaCapabilityType variableReSubmit;

        internal static InaCapabilityType attributeHierarchy;

        internal static InaCapabilityType clientCapabilities;

        internal static InaCapabilityType readMode;

        internal static InaCapabilityType serverStructureNames;

        internal static InaCapabilityType supportsEncodedResultset;

        internal static InaCapabilityType obtainability;

        internal static InaCapabilityType datasourceAtService;

        internal static InaCapabilityType pagingTupleCountTotal;

        internal static InaCapabilityType supportsDimensionFilterCapability;

        internal static InaCapabilityType exceptions;

        internal static InaCapabilityType conditions;

        internal static InaCapabilityType supportsDataCellMixedValues;

        internal static InaCapabilityType supportsCalculatedKeyFigures;

        internal static InaCapabilityType supportsRestrictedKeyFigures;

        internal static InaCapabilityType unifiedDataCells;

        internal static InaCapabilityType mdsLikePaging;

        internal static InaCapabilityType hierarchyLevelOffSetFilter;

        internal static InaCapabilityType cartesianFilterIntersect;

        internal static InaCapabilityType initialDrillLevelRelative;

        internal static InaCapabilityType mdmHierarchyWithDrillLevel;

        internal static InaCapabilityType supportsDataRefresh;

        internal static InaCapabilityType resultSetAxisType;

        internal static InaCapabilityType readModesV2;

        internal static InaCapabilityType supportsUniversalDisplayHierarchies;

        internal static InaCapabilityType exceptionsV2;

        internal static InaCapabilityType rsCellValueTypes;

        internal static InaCapabilityType sapDate;

        internal static InaCapabilityType catalogServiceV20;

        internal static InaCapabilityType definitionReturnsVariableValues;

        internal static InaCapabilityType dimF4SelectionWithCompoundment;

        internal static InaCapabilityType extendedDimensionTypes;

        internal static InaCapabilityType maxResultRecords;

        internal static InaCapabilityType rri;

        internal static InaCapabilityType statefulServer;

        internal static InaCapabilityType supportsDimensionTypeTime;

        /// <summary>
        /// Gets ordinal 93. It repeats the capability string of
        /// capabilitySupportsHierarchySelectionAsFlatSelection, so a lookup by getName() value
        /// would match two constants.
        /// </summary>
        internal static InaCapabilityType supportsHierarchySelectionAsFlatSelection;

        internal static InaCapabilityType supportsKeyfigureHierarchies;

        internal static InaCapabilityType supportsOriginalTexts;

        internal static InaCapabilityType supportsVariableVariants;

        internal static InaCapabilityType supportsCumulative;

        internal static InaCapabilityType structureHierarchyZeroBased;

        internal static InaCapabilityType restrictMeasureSort;

        /// <summary>
        /// Last constant, ordinal 100. It is also the final entry of allValues, which therefore has
        /// length 101.
        /// </summary>
        internal static InaCapabilityType respectUnassignedNodeSetting;

        /// <summary>
        /// Holds every constant in ordinal order, so allValues[i].ordinal() equals i. values()
        /// hands out a new array built from it and never returns this array itself.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaCapabilityType[] allValues;

        /// <summary>
        /// .NET enum that mirrors the constant names. Its members get the implicit values 0 to 100
        /// in declaration order, which equal the ordinals only while this order matches the static
        /// constructor's.
        /// </summary>
        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            /// <summary>
            /// Implicit value 0, matching the ordinal given to capabilityValuesRounded.
            /// </summary>
            CAPABILITY_VALUES_ROUNDED,
            CAPABILITY_SEMANTICAL_ERROR_TYPE,
            CAPABILITY_META_DATA_SEMANTIC_TYPE,
            CAPABILITY_META_DATA_DIM_GROUP,
            CAPABILITY_IS_VIRTUAL_DESCRIPTION,
            CAPABILITY_META_DATA_DIM_OTHERS,
            CAPABILITY_META_DATA_DISPLAY_ATTRIBUTE,
            CAPABILITY_BUG_FIX_DIMENSION_TYPE_TIME,
            CAPABILITY_META_DATA_HIER_STRUCTURE,
            CAPABILITY_META_DATA__IS_MODELED,
            CAPABILITY_RS_ENCODED_RESULT_SET,
            CAPABILITY_RS_SET_OPERAND,
            CAPABILITY_DATA_CATEGORY,
            CAPABILITY_RS_CELL_MEASURE,
            CAPABILITY_HIERARCHY_STRUCTURE,
            ATTRIBUTE_HIERARCHY_UNIQUE_FIELDS,
            CAPABILITY_HIERARCHY_TEXT_NAME,
            CAPABILITY_HIERARCHY_DELTA_DRILL,
            TECHNICAL_AXIS,
            /// <summary>
            /// Spelled with a lowercase final letter, exactly like the enum name passed to the
            /// constructor for ordinal 19. valueOf needs this exact spelling.
            /// </summary>
            HIERARCHY_LEVEl,
            RETURNED_DATA_SELECTION,
            TMP_SP9,
            CAPABILITY_META_DATA_REPOSITORY_SUFFIX,
            INPUT_READINESS,
            SORT_NEW_VALUES,
            DATA_ENTRY_ON_UNBOOKED,
            CAPABILITY_HIERARCHY_TRAPEZOID_FILTER,
            CAPABILITY_HIERARCHY_DATA_EXCL_FILTER,
            CAPABILITY_UNIQUE_ATTRIBUTE_NAMES,
            CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION,
            RETURN_RESULT_SET_SIZE_WHEN_LIMIT_EXCEEDED,
            EXPAND_HIERARCHY_BOTTOM_UP,
            CUBE_BLENDING,
            CUBE_BLENDING_STRUCTURE_MEMBERS,
            CAPABILITY_MDS_EXPRESSION,
            CUSTOM_DIMENSION_FILTER_CAPABILITIES,
            IGNORE_UNIT_VALUE_IN_AGGREGATION,
            CAPABILITY_SORT_NULL_AS_SMALLEST,
            CAPABILITY_SUPPORT_EXTENDED_SORT,
            EPM_VERSION,
            ACCOUNT_DIMENSION,
            EPM_VERSION_DIMENSION,
            EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS,
            METADATA_DIMENSION_CAN_BE_AGGREGATED,
            VIRTUAL_DATA_SOURCE_STRUCTURE_MEMBERS,
            RESULT_SET_INTERVAL,
            SUBMIT_RETURNS_VARIABLE_VALUES,
            ZERO_SUPPRESSION,
            ATTRIBUTE_HIERARCHY_HIERARCHY_FIELDS,
            HIERARCHY_NAVIGATION_COUNTER,
            NEW_VALUES_EXTENDED_FORMAT,
            Q_DATA_CELLS,
            SUPPLEMENTS,
            HIERARCHY_NAME_VARIABLE,
            FAST_PATH,
            NEW_VALUES_IMPLICIT_UNLOCK,
            EXT_HIERARCHY,
            VARIABLE_RE_SUBMIT,
            ATTRIBUTE_HIERARCHY,
            CLIENT_CAPABILITIES,
            READ_MODE,
            SERVER_STRUCTURE_NAMES,
            SUPPORTS_ENCODED_RESULTSET,
            OBTAINABILITY,
            DATASOURCE_AT_SERVICE,
            PAGING_TUPLE_COUNT_TOTAL,
            SUPPORTS_DIMENSION_FILTER_CAPABILITY,
            EXCEPTIONS,
            CONDITIONS,
            SUPPORTS_DATA_CELL_MIXED_VALUES,
            SUPPORTS_CALCULATED_KEY_FIGURES,
            SUPPORTS_RESTRICTED_KEY_FIGURES,
            UNIFIED_DATA_CELLS,
            MDS_LIKE_PAGING,
            HIERARCHY_LEVEL_OFF_SET_FILTER,
            CARTESIAN_FILTER_INTERSECT,
            INITIAL_DRILL_LEVEL_RELATIVE,
            MDM_HIERARCHY_WITH_DRILL_LEVEL,
            SUPPORTS_DATA_REFRESH,
            RESULT_SET_AXIS_TYPE,
            READ_MODES_V2,
            SUPPORTS_UNIVERSAL_DISPLAY_HIERARCHIES,
            EXCEPTIONS_V2,
            RS_CELL_VALUE_TYPES,
            SAP_DATE,
            CATALOG_SERVICE_V20,
            DEFINITION_RETURNS_VARIABLE_VALUES,
            DIM_F4_SELECTION_WITH_COMPOUNDMENT,
            EXTENDED_DIMENSION_TYPES,
            MAX_RESULT_RECORDS,
            RRI,
            STATEFUL_SERVER,
            SUPPORTS_DIMENSION_TYPE_TIME,
            SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION,
            SUPPORTS_KEYFIGURE_HIERARCHIES,
            SUPPORTS_ORIGINAL_TEXTS,
            SUPPORTS_VARIABLE_VARIANTS,
            SUPPORTS_CUMULATIVE,
            STRUCTURE_HIERARCHY_ZERO_BASED,
            RESTRICT_MEASURE_SORT,
            /// <summary>
            /// Implicit value 100, matching the last ordinal built by the static constructor.
            /// </summary>
            RESPECT_UNASSIGNED_NODE_SETTING
        }


        /// <summary>
        /// The capability string, kept apart from the enum name held by java.lang.Enum. For
        /// example, for TMP_SP9 this is "SP9". It is assigned only in the constructor.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string name;

        /// <summary>
        /// Empty body. Because the class has an explicit static constructor, calling this static
        /// method makes the runtime run that constructor first, so every constant field is set when
        /// the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureInitialized()
        {
        }

        /// <summary>
        /// Returns the ordinal 21 constant, whose getName() is "SP9". It is declared here ahead of
        /// lower ordinals; this has no effect, because ordinals come only from the static
        /// constructor.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType TMP_SP9
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return tmpSp9; }
        }

        /// <summary>
        /// Returns the ordinal 39 constant, whose getName() is "UseEPMVersion".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType EPM_VERSION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return epmVersion; }
        }

        /// <summary>
        /// Returns the ordinal 40 constant, whose getName() is "DimensionKindChartOfAccounts".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType ACCOUNT_DIMENSION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return accountDimension; }
        }

        /// <summary>
        /// Returns the ordinal 41 constant, whose getName() is "DimensionKindEPMVersion". Its enum
        /// name differs from EPM_VERSION only by the suffix.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType EPM_VERSION_DIMENSION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return epmVersionDimension; }
        }

        /// <summary>
        /// Returns the ordinal 42 constant, whose capability string equals its enum name written in
        /// camel case without underscores.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return exceptionAggregationDimsAndFormulas; }
        }

        /// <summary>
        /// Returns the ordinal 44 constant. It is placed among these early properties although
        /// METADATA_DIMENSION_CAN_BE_AGGREGATED, at ordinal 43, is declared further down.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType VIRTUAL_DATA_SOURCE_STRUCTURE_MEMBERS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return virtualDataSourceStructureMembers; }
        }

        /// <summary>
        /// Private, so the only instances are the 101 created by the static constructor. enumName
        /// and ordinal go to java.lang.Enum for name(), ordinal() and valueOf; capabilityName is
        /// kept separately.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 164, 106, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaCapabilityType(string enumName, int ordinal, string capabilityName)
                : base(enumName, ordinal)
        {
            // The stored string is what getName() returns. It is independent of enumName, so two
            // constants may share it, as ordinals 8 and 14 do.
            name = capabilityName;
            // Keeps this instance reachable up to this point in the constructor; it does not
            // change any stored value.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the ordinal 0 constant, whose getName() is "ValuesRounded". Like every property
        /// here, it is hidden from Java callers and only reads the static field.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_VALUES_ROUNDED
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityValuesRounded; }
        }

        /// <summary>
        /// Returns the ordinal 1 constant, whose getName() is "SemanticalErrorType".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_SEMANTICAL_ERROR_TYPE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilitySemanticalErrorType; }
        }

        /// <summary>
        /// Returns the ordinal 2 constant, whose getName() is "MetadataSemanticType".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_META_DATA_SEMANTIC_TYPE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMetaDataSemanticType; }
        }

        /// <summary>
        /// Returns the ordinal 3 constant, whose getName() is "MetadataDimensionGroup".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_META_DATA_DIM_GROUP
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMetaDataDimGroup; }
        }

        /// <summary>
        /// Returns the ordinal 4 constant, whose getName() is "IsVirtualDescription".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_IS_VIRTUAL_DESCRIPTION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityIsVirtualDescription; }
        }

        /// <summary>
        /// Returns the ordinal 5 constant, whose getName() is "MetadataDimensionOthers".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_META_DATA_DIM_OTHERS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMetaDataDimOthers; }
        }

        /// <summary>
        /// Returns the ordinal 6 constant, whose getName() is "MetadataIsDisplayAttribute".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_META_DATA_DISPLAY_ATTRIBUTE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMetaDataDisplayAttribute; }
        }

        /// <summary>
        /// Returns the ordinal 7 constant, whose getName() is "BugFixDimensionTypeTime".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_BUG_FIX_DIMENSION_TYPE_TIME
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityBugFixDimensionTypeTime; }
        }

        /// <summary>
        /// Returns the ordinal 8 constant, whose getName() is "MetadataHierarchyStructure". This is
        /// the same string as CAPABILITY_HIERARCHY_STRUCTURE returns.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_META_DATA_HIER_STRUCTURE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMetaDataHierStructure; }
        }

        /// <summary>
        /// Returns the ordinal 9 constant, whose getName() is "MetadataDimensionIsModeled". The
        /// double underscore in the enum name must be matched exactly by valueOf.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_META_DATA__IS_MODELED
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMetaDataIsModeled; }
        }

        /// <summary>
        /// Returns the ordinal 10 constant, whose getName() is "SupportsEncodedResultSet2". This is
        /// distinct from SUPPORTS_ENCODED_RESULTSET.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_RS_ENCODED_RESULT_SET
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityRsEncodedResultSet; }
        }

        /// <summary>
        /// Returns the ordinal 11 constant, whose getName() is "SupportsSetOperand".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_RS_SET_OPERAND
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityRsSetOperand; }
        }

        /// <summary>
        /// Returns the ordinal 12 constant, whose getName() is "MetadataDataCategory".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_DATA_CATEGORY
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityDataCategory; }
        }

        /// <summary>
        /// Returns the ordinal 13 constant, whose getName() is "ResultSetCellMeasure".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_RS_CELL_MEASURE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityRsCellMeasure; }
        }

        /// <summary>
        /// Returns the ordinal 14 constant. Its getName() is "MetadataHierarchyStructure",
        /// identical to that of CAPABILITY_META_DATA_HIER_STRUCTURE, while its ordinal and enum
        /// name differ.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_HIERARCHY_STRUCTURE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityHierarchyStructure; }
        }

        /// <summary>
        /// Returns the ordinal 15 constant, whose getName() is "AttributeHierarchyUniqueFields".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType ATTRIBUTE_HIERARCHY_UNIQUE_FIELDS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return attributeHierarchyUniqueFields; }
        }

        /// <summary>
        /// Returns the ordinal 16 constant, whose getName() is "HierarchyKeyTextName".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_HIERARCHY_TEXT_NAME
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityHierarchyTextName; }
        }

        /// <summary>
        /// Returns the ordinal 17 constant, whose getName() is "HierarchyNavigationDeltaMode".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_HIERARCHY_DELTA_DRILL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityHierarchyDeltaDrill; }
        }

        /// <summary>
        /// Returns the ordinal 18 constant, whose getName() is "TechnicalAxis".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType TECHNICAL_AXIS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return technicalAxis; }
        }

        /// <summary>
        /// Returns the ordinal 19 constant, whose getName() is "ResultSetHierarchyLevel". The
        /// property name keeps the same lowercase final letter as the enum name.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType HIERARCHY_LEVEl
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return hierarchyLevel; }
        }

        /// <summary>
        /// Returns the ordinal 20 constant, whose getName() is "ReturnedDataSelection".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType RETURNED_DATA_SELECTION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return returnedDataSelection; }
        }

        /// <summary>
        /// Returns the ordinal 22 constant, whose getName() is "MetadataRepositorySuffix".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CAPABILITY_META_DATA_REPOSITORY_SUFFIX
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMetaDataRepositorySuffix; }
        }

        /// <summary>
        /// Returns the ordinal 23 constant, whose getName() is "InputReadinessStates".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType INPUT_READINESS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return inputReadiness; }
        }

        /// <summary>
        /// Returns the ordinal 24 constant, whose getName() is "SortNewValues".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SORT_NEW_VALUES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return sortNewValues; }
        }

        /// <summary>
        /// Returns the ordinal 25 constant, whose getName() is "DataEntryOnUnbooked".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType DATA_ENTRY_ON_UNBOOKED
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return dataEntryOnUnbooked; }
        }

        /// <summary>
        /// Returns the ordinal 26 constant, whose getName() is "HierarchyTrapezoidFilter".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CAPABILITY_HIERARCHY_TRAPEZOID_FILTER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityHierarchyTrapezoidFilter; }
        }

        /// <summary>
        /// Returns the ordinal 27 constant, whose getName() is "HierarchyDataAndExcludingFilters".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CAPABILITY_HIERARCHY_DATA_EXCL_FILTER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityHierarchyDataExclFilter; }
        }

        /// <summary>
        /// Returns the ordinal 28 constant, whose getName() is "UniqueAttributeNames".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CAPABILITY_UNIQUE_ATTRIBUTE_NAMES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityUniqueAttributeNames; }
        }

        /// <summary>
        /// Returns the ordinal 29 constant. Its getName() is
        /// "SupportsHierarchySelectionAsFlatSelection", shared with
        /// SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION at ordinal 93.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilitySupportsHierarchySelectionAsFlatSelection; }
        }

        /// <summary>
        /// Returns the ordinal 30 constant, whose getName() is
        /// "ReturnResultSetSizeWhenResultSetExceeded". That string does not follow the enum name
        /// word for word.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType RETURN_RESULT_SET_SIZE_WHEN_LIMIT_EXCEEDED
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return returnResultSetSizeWhenLimitExceeded; }
        }

        /// <summary>
        /// Returns the ordinal 31 constant, whose getName() is "ExpandHierarchyBottomUp".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType EXPAND_HIERARCHY_BOTTOM_UP
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return expandHierarchyBottomUp; }
        }

        /// <summary>
        /// Returns the ordinal 32 constant, whose getName() is "CubeBlending".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CUBE_BLENDING
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return cubeBlending; }
        }

        /// <summary>
        /// Returns the ordinal 33 constant, whose getName() is "CubeBlendingCustomMembers". That
        /// string does not follow the enum name word for word.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CUBE_BLENDING_STRUCTURE_MEMBERS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return cubeBlendingStructureMembers; }
        }

        /// <summary>
        /// Returns the ordinal 34 constant, whose getName() is "MdsExpression".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CAPABILITY_MDS_EXPRESSION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilityMdsExpression; }
        }

        /// <summary>
        /// Returns the ordinal 35 constant, whose getName() is "CustomDimensionFilterCapabilities".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CUSTOM_DIMENSION_FILTER_CAPABILITIES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return customDimensionFilterCapabilities; }
        }

        /// <summary>
        /// Returns the ordinal 36 constant, whose getName() is
        /// "IgnoreUnitOfNullValueInAggregation".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType IGNORE_UNIT_VALUE_IN_AGGREGATION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return ignoreUnitValueInAggregation; }
        }

        /// <summary>
        /// Returns the ordinal 37 constant, whose getName() is "SortNullAsSmallest".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CAPABILITY_SORT_NULL_AS_SMALLEST
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilitySortNullAsSmallest; }
        }

        /// <summary>
        /// Returns the ordinal 38 constant, whose getName() is "SupportsExtendedSort".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CAPABILITY_SUPPORT_EXTENDED_SORT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return capabilitySupportExtendedSort; }
        }

        /// <summary>
        /// Returns the ordinal 43 constant, whose getName() is "MetadataDimensionCanBeAggregated".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType METADATA_DIMENSION_CAN_BE_AGGREGATED
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return metadataDimensionCanBeAggregated; }
        }

        /// <summary>
        /// Returns the ordinal 45 constant, whose getName() is "ResultSetInterval".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType RESULT_SET_INTERVAL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return resultSetInterval; }
        }

        /// <summary>
        /// Returns the ordinal 46 constant, whose getName() is "SubmitReturnsVariableValues".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUBMIT_RETURNS_VARIABLE_VALUES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return submitReturnsVariableValues; }
        }

        /// <summary>
        /// Returns the ordinal 47 constant, whose getName() is "ZeroSuppression".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType ZERO_SUPPRESSION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return zeroSuppression; }
        }

        /// <summary>
        /// Returns the ordinal 48 constant, whose getName() is "AttributeHierarchyHierarchyFields".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType ATTRIBUTE_HIERARCHY_HIERARCHY_FIELDS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return attributeHierarchyHierarchyFields; }
        }

        /// <summary>
        /// Returns the ordinal 49 constant, whose getName() is "HierarchyNavigationCounter".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType HIERARCHY_NAVIGATION_COUNTER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return hierarchyNavigationCounter; }
        }

        /// <summary>
        /// Returns the ordinal 50 constant, whose getName() is "NewValuesExtendedFormat".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType NEW_VALUES_EXTENDED_FORMAT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return newValuesExtendedFormat; }
        }

        /// <summary>
        /// Returns the ordinal 51 constant, whose getName() is "QDataCells".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType Q_DATA_CELLS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return qDataCells; }
        }

        /// <summary>
        /// Returns the ordinal 52 constant, whose getName() is "Supplements".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPLEMENTS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supplements; }
        }

        /// <summary>
        /// Returns the ordinal 53 constant, whose getName() is "HierarchyNameVariable".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType HIERARCHY_NAME_VARIABLE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return hierarchyNameVariable; }
        }

        /// <summary>
        /// Returns the ordinal 54 constant, whose getName() is "FastPath".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType FAST_PATH
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return fastPath; }
        }

        /// <summary>
        /// Returns the ordinal 55 constant, whose getName() is "NewValuesImplicitUnlock".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType NEW_VALUES_IMPLICIT_UNLOCK
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return newValuesImplicitUnlock; }
        }

        /// <summary>
        /// Returns the ordinal 56 constant, whose getName() is "ExtHierarchy".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType EXT_HIERARCHY
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return extHierarchy; }
        }

        /// <summary>
        /// Returns the ordinal 57 constant, whose getName() is "VariableReSubmit".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType VARIABLE_RE_SUBMIT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return variableReSubmit; }
        }

        /// <summary>
        /// Returns the ordinal 58 constant, whose getName() is "AttributeHierarchy".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType ATTRIBUTE_HIERARCHY
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return attributeHierarchy; }
        }

        /// <summary>
        /// Returns the ordinal 59 constant, whose getName() is "ClientCapabilities".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CLIENT_CAPABILITIES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return clientCapabilities; }
        }

        /// <summary>
        /// Returns the ordinal 60 constant, whose getName() is "ReadMode". READ_MODES_V2 at ordinal
        /// 80 is a separate constant.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType READ_MODE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return readMode; }
        }

        /// <summary>
        /// Returns the ordinal 61 constant, whose getName() is "ServerStructureNames".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SERVER_STRUCTURE_NAMES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return serverStructureNames; }
        }

        /// <summary>
        /// Returns the ordinal 62 constant, whose getName() is "SupportsEncodedResultSet", without
        /// the "2" carried by CAPABILITY_RS_ENCODED_RESULT_SET.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_ENCODED_RESULTSET
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsEncodedResultset; }
        }

        /// <summary>
        /// Returns the ordinal 63 constant, whose getName() is "Obtainability".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType OBTAINABILITY
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return obtainability; }
        }

        /// <summary>
        /// Returns the ordinal 64 constant, whose getName() is "DatasourceAtService".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType DATASOURCE_AT_SERVICE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return datasourceAtService; }
        }

        /// <summary>
        /// Returns the ordinal 65 constant, whose getName() is "PagingTupleCountTotal".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType PAGING_TUPLE_COUNT_TOTAL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return pagingTupleCountTotal; }
        }

        /// <summary>
        /// Returns the ordinal 66 constant, whose getName() is "SupportsDimensionFilterCapability".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_DIMENSION_FILTER_CAPABILITY
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsDimensionFilterCapability; }
        }

        /// <summary>
        /// Returns the ordinal 67 constant, whose getName() is "Exceptions". EXCEPTIONS_V2 at
        /// ordinal 82 is a separate constant.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType EXCEPTIONS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return exceptions; }
        }

        /// <summary>
        /// Returns the ordinal 68 constant, whose getName() is "Conditions".
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType CONDITIONS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return conditions; }
        }

        /// <summary>
        /// Returns the ordinal 69 constant, whose getName() is "SupportsDataCellMixedValues".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_DATA_CELL_MIXED_VALUES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsDataCellMixedValues; }
        }

        /// <summary>
        /// Returns the ordinal 70 constant, whose getName() is "SupportsCalculatedKeyFigures".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_CALCULATED_KEY_FIGURES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsCalculatedKeyFigures; }
        }

        /// <summary>
        /// Returns the ordinal 71 constant, whose getName() is "SupportsRestrictedKeyFigures".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_RESTRICTED_KEY_FIGURES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsRestrictedKeyFigures; }
        }

        /// <summary>
        /// Returns the ordinal 72 constant, whose getName() is "UnifiedDataCells".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType UNIFIED_DATA_CELLS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return unifiedDataCells; }
        }

        /// <summary>
        /// Returns the ordinal 73 constant, whose getName() is "MDSLikePaging".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType MDS_LIKE_PAGING
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return mdsLikePaging; }
        }

        /// <summary>
        /// Returns the ordinal 74 constant, whose getName() is "HierarchyLevelOffsetFilter". The
        /// enum name splits "OFF_SET" while the string does not.
        /// </summary>
        [HideFromJava]
        public static InaCapabilityType HIERARCHY_LEVEL_OFF_SET_FILTER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return hierarchyLevelOffSetFilter; }
        }

        /// <summary>
        /// Returns the ordinal 75 constant, whose getName() is "CartesianFilterIntersect".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CARTESIAN_FILTER_INTERSECT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return cartesianFilterIntersect; }
        }

        /// <summary>
        /// Returns the ordinal 76 constant, whose getName() is "InitialDrillLevelRelative".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType INITIAL_DRILL_LEVEL_RELATIVE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return initialDrillLevelRelative; }
        }

        /// <summary>
        /// Returns the ordinal 77 constant, whose getName() is "MDMHierarchyWithDrillLevel".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType MDM_HIERARCHY_WITH_DRILL_LEVEL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return mdmHierarchyWithDrillLevel; }
        }

        /// <summary>
        /// Returns the ordinal 78 constant, whose getName() is "SupportsDataRefresh".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_DATA_REFRESH
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsDataRefresh; }
        }

        /// <summary>
        /// Returns the ordinal 79 constant, whose getName() is "ResultSetAxisType".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType RESULT_SET_AXIS_TYPE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return resultSetAxisType; }
        }

        /// <summary>
        /// Returns the ordinal 80 constant, whose getName() is "ReadModesV2".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType READ_MODES_V2
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return readModesV2; }
        }

        /// <summary>
        /// Returns the ordinal 81 constant, whose getName() is
        /// "SupportsUniversalDisplayHierarchies".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_UNIVERSAL_DISPLAY_HIERARCHIES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsUniversalDisplayHierarchies; }
        }

        /// <summary>
        /// Returns the ordinal 82 constant, whose getName() is "ExceptionsV2".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType EXCEPTIONS_V2
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return exceptionsV2; }
        }

        /// <summary>
        /// Returns the ordinal 83 constant, whose getName() is "RsCellValueTypes".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType RS_CELL_VALUE_TYPES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return rsCellValueTypes; }
        }

        /// <summary>
        /// Returns the ordinal 84 constant, created between RS_CELL_VALUE_TYPES and
        /// CATALOG_SERVICE_V20.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SAP_DATE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return sapDate; }
        }

        /// <summary>
        /// Returns the ordinal 85 constant, whose getName() is "CatalogServiceV20".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType CATALOG_SERVICE_V20
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return catalogServiceV20; }
        }

        /// <summary>
        /// Returns the ordinal 86 constant, whose getName() is "DefinitionReturnsVariableValues".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType DEFINITION_RETURNS_VARIABLE_VALUES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return definitionReturnsVariableValues; }
        }

        /// <summary>
        /// Returns the ordinal 87 constant, whose getName() is "DimF4SelectionWithCompoundment".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType DIM_F4_SELECTION_WITH_COMPOUNDMENT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return dimF4SelectionWithCompoundment; }
        }

        /// <summary>
        /// Returns the ordinal 88 constant, whose getName() is "ExtendedDimensionTypes".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType EXTENDED_DIMENSION_TYPES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return extendedDimensionTypes; }
        }

        /// <summary>
        /// Returns the ordinal 89 constant, whose getName() is "MaxResultRecords".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType MAX_RESULT_RECORDS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return maxResultRecords; }
        }

        /// <summary>
        /// Returns the ordinal 90 constant. Its enum name and capability string are both "RRI", so
        /// name() and getName() agree here.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType RRI
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return rri; }
        }

        /// <summary>
        /// Returns the ordinal 91 constant, whose getName() is "StatefulServer".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType STATEFUL_SERVER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return statefulServer; }
        }

        /// <summary>
        /// Returns the ordinal 92 constant, whose getName() is "SupportsDimensionTypeTime". It is a
        /// different constant from CAPABILITY_BUG_FIX_DIMENSION_TYPE_TIME.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_DIMENSION_TYPE_TIME
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsDimensionTypeTime; }
        }

        /// <summary>
        /// Returns the ordinal 93 constant. Its getName() equals that of
        /// CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION, so callers must compare
        /// instances, not strings, to tell them apart.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsHierarchySelectionAsFlatSelection; }
        }

        /// <summary>
        /// Returns the ordinal 94 constant, whose getName() is "SupportsKeyfigureHierarchies".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_KEYFIGURE_HIERARCHIES
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsKeyfigureHierarchies; }
        }

        /// <summary>
        /// Returns the ordinal 95 constant, whose getName() is "SupportsOriginalTexts".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_ORIGINAL_TEXTS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsOriginalTexts; }
        }

        /// <summary>
        /// Returns the ordinal 96 constant, whose getName() is "SupportsVariableVariants".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_VARIABLE_VARIANTS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsVariableVariants; }
        }

        /// <summary>
        /// Returns the ordinal 97 constant, whose getName() is "SupportsCummulative". That string
        /// is spelled differently from the enum name.
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType SUPPORTS_CUMULATIVE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return supportsCumulative; }
        }

        /// <summary>
        /// Returns the ordinal 98 constant, whose getName() is "StructureHierarchyZeroBased".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType STRUCTURE_HIERARCHY_ZERO_BASED
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return structureHierarchyZeroBased; }
        }

        /// <summary>
        /// Returns the ordinal 99 constant, whose getName() is "RestrictMeasureSort".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType RESTRICT_MEASURE_SORT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return restrictMeasureSort; }
        }

        /// <summary>
        /// Returns the ordinal 100, and last, constant, whose getName() is
        /// "RespectUnassignedNodeSetting".
        /// </summary>
        [HideFromJava]
        public static  InaCapabilityType RESPECT_UNASSIGNED_NODE_SETTING
        {
            [Modifiers(Modifiers.Public | Modifiers.Static)]
            get { return respectUnassignedNodeSetting; }
        }

        /// <summary>
        /// The static constructor runs once, before any property, values(), valueOf or
        /// EnsureInitialized executes. It creates the constants with ordinals 0 to 100 in order,
        /// and only then builds allValues from the finished fields, so the array never holds a null
        /// entry.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            159, 147, 245, 69, 245, 69, 245, 70, 245, 69,
            245, 69, 245, 69, 245, 69, 181, 245, 71, 246,
            70, 150, 150, 150, 246, 69, 150, 246, 69, 246,
            69, 150, 182, 182, 182, 182, 150, 246, 69, 246,
            69, 246, 69, 246, 69, 150, 150, 118, 246, 70,
            182, 182, 182, 182, 150, 150, 182, 150, 150, 150,
            150, 150, 150, 150, 150, 150, 150, 150, 150, 150,
            150, 150, 150, 150, 150, 150, 150, 150, 150, 150,
            150, 150, 150, 150, 150, 150, 150, 150, 150, 150,
            150, 150, 150, 150, 150, 150, 150, 150, 150, 150,
            150, 150, 150, 150, 150, 150, 150, 150, 150, 150,
            150, 150, 150, 150, 150, 150, 182, 182, 246, 158,
            243
        })]
        static InaCapabilityType()
        {
            // Each call passes the Java enum name, which must match the property and __Enum
            // spelling exactly for valueOf; the ordinal, which must equal this constant's index in
            // allValues; and the capability string.
            capabilityValuesRounded = new InaCapabilityType("CAPABILITY_VALUES_ROUNDED", 0, "ValuesRounded");
            capabilitySemanticalErrorType = new InaCapabilityType("CAPABILITY_SEMANTICAL_ERROR_TYPE", 1, "SemanticalErrorType");
            capabilityMetaDataSemanticType = new InaCapabilityType("CAPABILITY_META_DATA_SEMANTIC_TYPE", 2, "MetadataSemanticType");
            capabilityMetaDataDimGroup = new InaCapabilityType("CAPABILITY_META_DATA_DIM_GROUP", 3, "MetadataDimensionGroup");
            capabilityIsVirtualDescription = new InaCapabilityType("CAPABILITY_IS_VIRTUAL_DESCRIPTION", 4, "IsVirtualDescription");
            capabilityMetaDataDimOthers = new InaCapabilityType("CAPABILITY_META_DATA_DIM_OTHERS", 5, "MetadataDimensionOthers");
            capabilityMetaDataDisplayAttribute = new InaCapabilityType("CAPABILITY_META_DATA_DISPLAY_ATTRIBUTE", 6, "MetadataIsDisplayAttribute");
            capabilityBugFixDimensionTypeTime = new InaCapabilityType("CAPABILITY_BUG_FIX_DIMENSION_TYPE_TIME", 7, "BugFixDimensionTypeTime");
            // Ordinal 8 gets "MetadataHierarchyStructure", the same string given again at ordinal
            // 14.
            capabilityMetaDataHierStructure = new InaCapabilityType("CAPABILITY_META_DATA_HIER_STRUCTURE", 8, "MetadataHierarchyStructure");
            capabilityMetaDataIsModeled = new InaCapabilityType("CAPABILITY_META_DATA__IS_MODELED", 9, "MetadataDimensionIsModeled");
            // Ordinal 10 gets "SupportsEncodedResultSet2", while ordinal 62 gets
            // "SupportsEncodedResultSet". The two strings differ only by the final digit.
            capabilityRsEncodedResultSet = new InaCapabilityType("CAPABILITY_RS_ENCODED_RESULT_SET", 10, "SupportsEncodedResultSet2");
            capabilityRsSetOperand = new InaCapabilityType("CAPABILITY_RS_SET_OPERAND", 11, "SupportsSetOperand");
            capabilityDataCategory = new InaCapabilityType("CAPABILITY_DATA_CATEGORY", 12, "MetadataDataCategory");
            capabilityRsCellMeasure = new InaCapabilityType("CAPABILITY_RS_CELL_MEASURE", 13, "ResultSetCellMeasure");
            // Ordinal 14 repeats the capability string of ordinal 8, so getName() values are not
            // unique across the enum.
            capabilityHierarchyStructure = new InaCapabilityType("CAPABILITY_HIERARCHY_STRUCTURE", 14, "MetadataHierarchyStructure");
            attributeHierarchyUniqueFields = new InaCapabilityType("ATTRIBUTE_HIERARCHY_UNIQUE_FIELDS", 15, "AttributeHierarchyUniqueFields");
            capabilityHierarchyTextName = new InaCapabilityType("CAPABILITY_HIERARCHY_TEXT_NAME", 16, "HierarchyKeyTextName");
            capabilityHierarchyDeltaDrill = new InaCapabilityType("CAPABILITY_HIERARCHY_DELTA_DRILL", 17, "HierarchyNavigationDeltaMode");
            technicalAxis = new InaCapabilityType("TECHNICAL_AXIS", 18, "TechnicalAxis");
            // The enum name string keeps a lowercase final letter. valueOf("HIERARCHY_LEVEL")
            // would not find this constant, while valueOf("HIERARCHY_LEVEl") would.
            hierarchyLevel = new InaCapabilityType("HIERARCHY_LEVEl", 19, "ResultSetHierarchyLevel");
            returnedDataSelection = new InaCapabilityType("RETURNED_DATA_SELECTION", 20, "ReturnedDataSelection");
            // Example of the name split: name() gives "TMP_SP9", getName() gives "SP9", and
            // ordinal() gives 21.
            tmpSp9 = new InaCapabilityType("TMP_SP9", 21, "SP9");
            capabilityMetaDataRepositorySuffix = new InaCapabilityType("CAPABILITY_META_DATA_REPOSITORY_SUFFIX", 22, "MetadataRepositorySuffix");
            inputReadiness = new InaCapabilityType("INPUT_READINESS", 23, "InputReadinessStates");
            sortNewValues = new InaCapabilityType("SORT_NEW_VALUES", 24, "SortNewValues");
            dataEntryOnUnbooked = new InaCapabilityType("DATA_ENTRY_ON_UNBOOKED", 25, "DataEntryOnUnbooked");
            capabilityHierarchyTrapezoidFilter = new InaCapabilityType("CAPABILITY_HIERARCHY_TRAPEZOID_FILTER", 26, "HierarchyTrapezoidFilter");
            capabilityHierarchyDataExclFilter = new InaCapabilityType("CAPABILITY_HIERARCHY_DATA_EXCL_FILTER", 27, "HierarchyDataAndExcludingFilters");
            capabilityUniqueAttributeNames = new InaCapabilityType("CAPABILITY_UNIQUE_ATTRIBUTE_NAMES", 28, "UniqueAttributeNames");
            // Ordinal 29 gets "SupportsHierarchySelectionAsFlatSelection", the same string given
            // again at ordinal 93.
            capabilitySupportsHierarchySelectionAsFlatSelection = new InaCapabilityType("CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION", 29, "SupportsHierarchySelectionAsFlatSelection");
            returnResultSetSizeWhenLimitExceeded = new InaCapabilityType("RETURN_RESULT_SET_SIZE_WHEN_LIMIT_EXCEEDED", 30, "ReturnResultSetSizeWhenResultSetExceeded");
            expandHierarchyBottomUp = new InaCapabilityType("EXPAND_HIERARCHY_BOTTOM_UP", 31, "ExpandHierarchyBottomUp");
            cubeBlending = new InaCapabilityType("CUBE_BLENDING", 32, "CubeBlending");
            cubeBlendingStructureMembers = new InaCapabilityType("CUBE_BLENDING_STRUCTURE_MEMBERS", 33, "CubeBlendingCustomMembers");
            capabilityMdsExpression = new InaCapabilityType("CAPABILITY_MDS_EXPRESSION", 34, "MdsExpression");
            customDimensionFilterCapabilities = new InaCapabilityType("CUSTOM_DIMENSION_FILTER_CAPABILITIES", 35, "CustomDimensionFilterCapabilities");
            ignoreUnitValueInAggregation = new InaCapabilityType("IGNORE_UNIT_VALUE_IN_AGGREGATION", 36, "IgnoreUnitOfNullValueInAggregation");
            capabilitySortNullAsSmallest = new InaCapabilityType("CAPABILITY_SORT_NULL_AS_SMALLEST", 37, "SortNullAsSmallest");
            capabilitySupportExtendedSort = new InaCapabilityType("CAPABILITY_SUPPORT_EXTENDED_SORT", 38, "SupportsExtendedSort");
            epmVersion = new InaCapabilityType("EPM_VERSION", 39, "UseEPMVersion");
            accountDimension = new InaCapabilityType("ACCOUNT_DIMENSION", 40, "DimensionKindChartOfAccounts");
            epmVersionDimension = new InaCapabilityType("EPM_VERSION_DIMENSION", 41, "DimensionKindEPMVersion");
            exceptionAggregationDimsAndFormulas = new InaCapabilityType("EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS", 42, "ExceptionAggregationDimsAndFormulas");
            metadataDimensionCanBeAggregated = new InaCapabilityType("METADATA_DIMENSION_CAN_BE_AGGREGATED", 43, "MetadataDimensionCanBeAggregated");
            virtualDataSourceStructureMembers = new InaCapabilityType("VIRTUAL_DATA_SOURCE_STRUCTURE_MEMBERS", 44, "VirtualDataSourceStructureMembers");
            resultSetInterval = new InaCapabilityType("RESULT_SET_INTERVAL", 45, "ResultSetInterval");
            submitReturnsVariableValues = new InaCapabilityType("SUBMIT_RETURNS_VARIABLE_VALUES", 46, "SubmitReturnsVariableValues");
            zeroSuppression = new InaCapabilityType("ZERO_SUPPRESSION", 47, "ZeroSuppression");
            attributeHierarchyHierarchyFields = new InaCapabilityType("ATTRIBUTE_HIERARCHY_HIERARCHY_FIELDS", 48, "AttributeHierarchyHierarchyFields");
            hierarchyNavigationCounter = new InaCapabilityType("HIERARCHY_NAVIGATION_COUNTER", 49, "HierarchyNavigationCounter");
            newValuesExtendedFormat = new InaCapabilityType("NEW_VALUES_EXTENDED_FORMAT", 50, "NewValuesExtendedFormat");
            qDataCells = new InaCapabilityType("Q_DATA_CELLS", 51, "QDataCells");
            supplements = new InaCapabilityType("SUPPLEMENTS", 52, "Supplements");
            hierarchyNameVariable = new InaCapabilityType("HIERARCHY_NAME_VARIABLE", 53, "HierarchyNameVariable");
            fastPath = new InaCapabilityType("FAST_PATH", 54, "FastPath");
            newValuesImplicitUnlock = new InaCapabilityType("NEW_VALUES_IMPLICIT_UNLOCK", 55, "NewValuesImplicitUnlock");
            extHierarchy = new InaCapabilityType("EXT_HIERARCHY", 56, "ExtHierarchy");
            variableReSubmit = new InaCapabilityType("VARIABLE_RE_SUBMIT", 57, "VariableReSubmit");
            attributeHierarchy = new InaCapabilityType("ATTRIBUTE_HIERARCHY", 58, "AttributeHierarchy");
            clientCapabilities = new InaCapabilityType("CLIENT_CAPABILITIES", 59, "ClientCapabilities");
            readMode = new InaCapabilityType("READ_MODE", 60, "ReadMode");
            serverStructureNames = new InaCapabilityType("SERVER_STRUCTURE_NAMES", 61, "ServerStructureNames");
            supportsEncodedResultset = new InaCapabilityType("SUPPORTS_ENCODED_RESULTSET", 62, "SupportsEncodedResultSet");
            obtainability = new InaCapabilityType("OBTAINABILITY", 63, "Obtainability");
            datasourceAtService = new InaCapabilityType("DATASOURCE_AT_SERVICE", 64, "DatasourceAtService");
            pagingTupleCountTotal = new InaCapabilityType("PAGING_TUPLE_COUNT_TOTAL", 65, "PagingTupleCountTotal");
            supportsDimensionFilterCapability = new InaCapabilityType("SUPPORTS_DIMENSION_FILTER_CAPABILITY", 66, "SupportsDimensionFilterCapability");
            exceptions = new InaCapabilityType("EXCEPTIONS", 67, "Exceptions");
            conditions = new InaCapabilityType("CONDITIONS", 68, "Conditions");
            supportsDataCellMixedValues = new InaCapabilityType("SUPPORTS_DATA_CELL_MIXED_VALUES", 69, "SupportsDataCellMixedValues");
            supportsCalculatedKeyFigures = new InaCapabilityType("SUPPORTS_CALCULATED_KEY_FIGURES", 70, "SupportsCalculatedKeyFigures");
            supportsRestrictedKeyFigures = new InaCapabilityType("SUPPORTS_RESTRICTED_KEY_FIGURES", 71, "SupportsRestrictedKeyFigures");
            unifiedDataCells = new InaCapabilityType("UNIFIED_DATA_CELLS", 72, "UnifiedDataCells");
            mdsLikePaging = new InaCapabilityType("MDS_LIKE_PAGING", 73, "MDSLikePaging");
            hierarchyLevelOffSetFilter = new InaCapabilityType("HIERARCHY_LEVEL_OFF_SET_FILTER", 74, "HierarchyLevelOffsetFilter");
            cartesianFilterIntersect = new InaCapabilityType("CARTESIAN_FILTER_INTERSECT", 75, "CartesianFilterIntersect");
            initialDrillLevelRelative = new InaCapabilityType("INITIAL_DRILL_LEVEL_RELATIVE", 76, "InitialDrillLevelRelative");
            mdmHierarchyWithDrillLevel = new InaCapabilityType("MDM_HIERARCHY_WITH_DRILL_LEVEL", 77, "MDMHierarchyWithDrillLevel");
            supportsDataRefresh = new InaCapabilityType("SUPPORTS_DATA_REFRESH", 78, "SupportsDataRefresh");
            resultSetAxisType = new InaCapabilityType("RESULT_SET_AXIS_TYPE", 79, "ResultSetAxisType");
            readModesV2 = new InaCapabilityType("READ_MODES_V2", 80, "ReadModesV2");
            supportsUniversalDisplayHierarchies = new InaCapabilityType("SUPPORTS_UNIVERSAL_DISPLAY_HIERARCHIES", 81, "SupportsUniversalDisplayHierarchies");
            exceptionsV2 = new InaCapabilityType("EXCEPTIONS_V2", 82, "ExceptionsV2");
            rsCellValueTypes = new InaCapabilityType("RS_CELL_VALUE_TYPES", 83, "RsCellValueTypes");
            sapDate = new InaCapabilityType("SAP_DATE", 84, "SAPDate");
            catalogServiceV20 = new InaCapabilityType("CATALOG_SERVICE_V20", 85, "CatalogServiceV20");
            definitionReturnsVariableValues = new InaCapabilityType("DEFINITION_RETURNS_VARIABLE_VALUES", 86, "DefinitionReturnsVariableValues");
            dimF4SelectionWithCompoundment = new InaCapabilityType("DIM_F4_SELECTION_WITH_COMPOUNDMENT", 87, "DimF4SelectionWithCompoundment");
            extendedDimensionTypes = new InaCapabilityType("EXTENDED_DIMENSION_TYPES", 88, "ExtendedDimensionTypes");
            maxResultRecords = new InaCapabilityType("MAX_RESULT_RECORDS", 89, "MaxResultRecords");
            rri = new InaCapabilityType("RRI", 90, "RRI");
            statefulServer = new InaCapabilityType("STATEFUL_SERVER", 91, "StatefulServer");
            supportsDimensionTypeTime = new InaCapabilityType("SUPPORTS_DIMENSION_TYPE_TIME", 92, "SupportsDimensionTypeTime");
            // Ordinal 93 repeats the capability string of ordinal 29.
            supportsHierarchySelectionAsFlatSelection = new InaCapabilityType("SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION", 93, "SupportsHierarchySelectionAsFlatSelection");
            supportsKeyfigureHierarchies = new InaCapabilityType("SUPPORTS_KEYFIGURE_HIERARCHIES", 94, "SupportsKeyfigureHierarchies");
            supportsOriginalTexts = new InaCapabilityType("SUPPORTS_ORIGINAL_TEXTS", 95, "SupportsOriginalTexts");
            supportsVariableVariants = new InaCapabilityType("SUPPORTS_VARIABLE_VARIANTS", 96, "SupportsVariableVariants");
            supportsCumulative = new InaCapabilityType("SUPPORTS_CUMULATIVE", 97, "SupportsCummulative");
            structureHierarchyZeroBased = new InaCapabilityType("STRUCTURE_HIERARCHY_ZERO_BASED", 98, "StructureHierarchyZeroBased");
            restrictMeasureSort = new InaCapabilityType("RESTRICT_MEASURE_SORT", 99, "RestrictMeasureSort");
            // The final ordinal is 100, which is why allValues and __Enum both have 101 entries.
            respectUnassignedNodeSetting = new InaCapabilityType("RESPECT_UNASSIGNED_NODE_SETTING", 100, "RespectUnassignedNodeSetting");
            // Lists the fields in the same order as they were created above, so allValues[i] is
            // the constant with ordinal i. Moving an entry would make values() disagree with
            // ordinal().
            allValues = new[]
            {
                capabilityValuesRounded,
                capabilitySemanticalErrorType,
                capabilityMetaDataSemanticType,
                capabilityMetaDataDimGroup,
                capabilityIsVirtualDescription,
                capabilityMetaDataDimOthers,
                capabilityMetaDataDisplayAttribute,
                capabilityBugFixDimensionTypeTime,
                capabilityMetaDataHierStructure,
                capabilityMetaDataIsModeled,
                capabilityRsEncodedResultSet,
                capabilityRsSetOperand,
                capabilityDataCategory,
                capabilityRsCellMeasure,
                capabilityHierarchyStructure,
                attributeHierarchyUniqueFields,
                capabilityHierarchyTextName,
                capabilityHierarchyDeltaDrill,
                technicalAxis,
                hierarchyLevel,
                returnedDataSelection,
                tmpSp9,
                capabilityMetaDataRepositorySuffix,
                inputReadiness,
                sortNewValues,
                dataEntryOnUnbooked,
                capabilityHierarchyTrapezoidFilter,
                capabilityHierarchyDataExclFilter,
                capabilityUniqueAttributeNames,
                capabilitySupportsHierarchySelectionAsFlatSelection,
                returnResultSetSizeWhenLimitExceeded,
                expandHierarchyBottomUp,
                cubeBlending,
                cubeBlendingStructureMembers,
                capabilityMdsExpression,
                customDimensionFilterCapabilities,
                ignoreUnitValueInAggregation,
                capabilitySortNullAsSmallest,
                capabilitySupportExtendedSort,
                epmVersion,
                accountDimension,
                epmVersionDimension,
                exceptionAggregationDimsAndFormulas,
                metadataDimensionCanBeAggregated,
                virtualDataSourceStructureMembers,
                resultSetInterval,
                submitReturnsVariableValues,
                zeroSuppression,
                attributeHierarchyHierarchyFields,
                hierarchyNavigationCounter,
                newValuesExtendedFormat,
                qDataCells,
                supplements,
                hierarchyNameVariable,
                fastPath,
                newValuesImplicitUnlock,
                extHierarchy,
                variableReSubmit,
                attributeHierarchy,
                clientCapabilities,
                readMode,
                serverStructureNames,
                supportsEncodedResultset,
                obtainability,
                datasourceAtService,
                pagingTupleCountTotal,
                supportsDimensionFilterCapability,
                exceptions,
                conditions,
                supportsDataCellMixedValues,
                supportsCalculatedKeyFigures,
                supportsRestrictedKeyFigures,
                unifiedDataCells,
                mdsLikePaging,
                hierarchyLevelOffSetFilter,
                cartesianFilterIntersect,
                initialDrillLevelRelative,
                mdmHierarchyWithDrillLevel,
                supportsDataRefresh,
                resultSetAxisType,
                readModesV2,
                supportsUniversalDisplayHierarchies,
                exceptionsV2,
                rsCellValueTypes,
                sapDate,
                catalogServiceV20,
                definitionReturnsVariableValues,
                dimF4SelectionWithCompoundment,
                extendedDimensionTypes,
                maxResultRecords,
                rri,
                statefulServer,
                supportsDimensionTypeTime,
                supportsHierarchySelectionAsFlatSelection,
                supportsKeyfigureHierarchies,
                supportsOriginalTexts,
                supportsVariableVariants,
                supportsCumulative,
                structureHierarchyZeroBased,
                restrictMeasureSort,
                respectUnassignedNodeSetting
            };
        }

        /// <summary>
        /// Returns the capability string stored by the constructor, not the enum name. For example,
        /// EPM_VERSION gives "UseEPMVersion". Because two pairs of constants share a string, the
        /// result does not identify a unique constant.
        /// </summary>
        public string getName()
        {
            return name;
        }

        /// <summary>
        /// Java-style values(): returns a newly allocated array with one slot per constant, so a
        /// caller that writes into it does not replace entries in allValues.
        /// </summary>
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static  InaCapabilityType[] values()
        {
            var source = allValues;
            var array = source;
            var srcPos = 0;
            int length;
            // The length comes from allValues, 101 entries here. The new array is allocated before
            // the copy fills it.
            var array2 = new InaCapabilityType[length = array.Length];
            var result = array2;
            // Copies every element of allValues from index 0 into the new array at index 0,
            // keeping ordinal order.
            System2.arraycopy(source, srcPos, array2, 0, length);
            // The returned array is a different object from allValues on every call.
            return result;
        }

        /// <summary>
        /// Java-style valueOf: looks a constant up by its enum name, as in valueOf("TMP_SP9"), and
        /// not by the capability string "SP9" that getName() returns.
        /// </summary>
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static  InaCapabilityType valueOf(string s)
        {
            // Delegates to java.lang.Enum.valueOf with the Java class obtained from this type's
            // handle. Under Java's Enum contract, an unknown name throws IllegalArgumentException
            // and a null name throws NullPointerException.
            return (InaCapabilityType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaCapabilityType).TypeHandle), s);
        }
    }
}
