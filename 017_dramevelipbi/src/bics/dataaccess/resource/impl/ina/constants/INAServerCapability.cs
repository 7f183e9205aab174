/*
 * Defines a fixed set of named server capabilities, each pairing a capability string with the
 * INAServiceType it belongs to, and keeps a static registry so a capability name read elsewhere
 * can be mapped back to its shared instance. The static constructor creates the HashMap first and
 * then builds every instance; each constructor call stores itself in that map under its string, so
 * registration is a side effect of construction. The uppercase properties hand the instances to
 * .NET callers, and the two get overloads look names up in the map, the second also requiring a
 * matching service type. Every instance built here uses ANALYTICS.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants
{
	public class INAServerCapability : Constant
	{
		/// <summary>
		/// Like the other internal static capability fields, assigned once in the static
		/// constructor and exposed through an uppercase property, here under the string "SP9".
		/// </summary>
		internal static INAServerCapability tmpSp9;

		internal static INAServerCapability supportsInaModelMetadata;

		internal static INAServerCapability inaModelExternalValueHelp;

		internal static INAServerCapability inaModelExternalDimension;

		/// <summary>
		/// Registry from capability string to instance, filled only by the constructor; as a
		/// HashMap, a later put with an equal key replaces the earlier entry, and a lookup of an
		/// unknown key returns null.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/constants/INAServerCapability;>;")]
		private static Map instances;

		internal static INAServerCapability valuesRounded;

		internal static INAServerCapability semanticalErrorType;

		internal static INAServerCapability metaDataSemanticType;

		internal static INAServerCapability metaDataDimGroup;

		internal static INAServerCapability isVirtualDescription;

		internal static INAServerCapability metaDataDimOthers;

		internal static INAServerCapability metaDataDisplayAttribute;

		internal static INAServerCapability bugFixDimensionTypeTime;

		internal static INAServerCapability metaDataIsModeled;

		internal static INAServerCapability rsEncodedResultSet;

		internal static INAServerCapability rsSetOperand;

		internal static INAServerCapability dataCategory;

		internal static INAServerCapability rsCellMeasure;

		internal static INAServerCapability hierarchyStructure;

		internal static INAServerCapability attributeHierarchyUniqueFields;

		internal static INAServerCapability hierarchyTextName;

		internal static INAServerCapability hierarchyDeltaDrill;

		internal static INAServerCapability technicalAxis;

		internal static INAServerCapability hierarchyLevel;

		internal static INAServerCapability returnedDataSelection;

		internal static INAServerCapability metaDataRepositorySuffix;

		internal static INAServerCapability hierarchyTrapezoidFilter;

		internal static INAServerCapability hierarchyDataExclFilter;

		internal static INAServerCapability uniqueAttributeNames;

		internal static INAServerCapability supportsHierarchySelectionAsFlatSelection;

		internal static INAServerCapability returnResultSetSizeWhenLimitExceeded;

		internal static INAServerCapability legacyExpandHierarchyBottomUp;

		internal static INAServerCapability expandHierarchyBottomUp;

		internal static INAServerCapability cubeBlending;

		internal static INAServerCapability cubeBlendingStructureMembers;

		internal static INAServerCapability mdsExpression;

		internal static INAServerCapability customDimensionFilterCapabilities;

		internal static INAServerCapability ignoreUnitValueInAggregation;

		internal static INAServerCapability ignoreUnitOfZeroValueInAggregation;

		internal static INAServerCapability sortNullAsSmallest;

		internal static INAServerCapability supportExtendedSort;

		internal static INAServerCapability exceptionAggregationDimsAndFormulas;

		internal static INAServerCapability metadataDimensionCanBeAggregated;

		internal static INAServerCapability metadataHierarchyLevel;

		internal static INAServerCapability virtualDataSourceStructureMembers;

		internal static INAServerCapability virtualDataSourceTypeColumns;

		internal static INAServerCapability metadataDimensionVisibility;

		internal static INAServerCapability measureMemberMetadata;

		internal static INAServerCapability measureMemberDetails;

		internal static INAServerCapability measureMemberType;

		internal static INAServerCapability namedMeasureMember;

		/// <summary>
		/// Service type fixed at construction; read by getServiceType and compared in
		/// get(INAServiceType, string) to decide whether a looked-up instance is returned.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAServiceType serviceType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void sl()
		{
		}

		/// <summary>
		/// Only reads a field set in the static constructor, and the runtime runs that constructor
		/// before the first static member access, so callers of this and every other property here
		/// get the populated instance, not null.
		/// </summary>
		public static INAServerCapability TMP_SP9
		{
			[HideFromJava]
			get
			{
				return tmpSp9;
			}
		}

		public static INAServerCapability CAPABILITY_SUPPORTS_INA_MODEL_METADATA
		{
			[HideFromJava]
			get
			{
				return supportsInaModelMetadata;
			}
		}

		public static INAServerCapability CAPABILITY_INA_MODEL_EXTERNAL_VALUE_HELP
		{
			[HideFromJava]
			get
			{
				return inaModelExternalValueHelp;
			}
		}

		public static INAServerCapability CAPABILITY_INA_MODEL_EXTERNAL_DIMENSION
		{
			[HideFromJava]
			get
			{
				return inaModelExternalDimension;
			}
		}

		/// <summary>
		/// Registers the new instance in instances under constant, so creating one is enough to
		/// make it findable through get. instances must already exist when this runs, which the
		/// static constructor guarantees by creating the map before any instance.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			79,
			105,
			103,
			109,
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal INAServerCapability(INAServiceType serviceType, string constant)
		: base(constant)
		{
			INAServerCapability iNAServerCapability = this;
			// Stored before registration so the instance is complete by the time another caller
			// can reach it through the map.
			this.serviceType = serviceType;
			// put overwrites on a duplicate string and nothing checks for one, so the last
			// instance created with a given name is the one get returns.
			instances.put(constant, iNAServerCapability);
		}

		public static INAServerCapability CAPABILITY_VALUES_ROUNDED
		{
			[HideFromJava]
			get
			{
				return valuesRounded;
			}
		}

		public static INAServerCapability CAPABILITY_SEMANTICAL_ERROR_TYPE
		{
			[HideFromJava]
			get
			{
				return semanticalErrorType;
			}
		}

		public static INAServerCapability CAPABILITY_META_DATA_SEMANTIC_TYPE
		{
			[HideFromJava]
			get
			{
				return metaDataSemanticType;
			}
		}

		public static INAServerCapability CAPABILITY_META_DATA_DIM_GROUP
		{
			[HideFromJava]
			get
			{
				return metaDataDimGroup;
			}
		}

		public static INAServerCapability CAPABILITY_IS_VIRTUAL_DESCRIPTION
		{
			[HideFromJava]
			get
			{
				return isVirtualDescription;
			}
		}

		public static INAServerCapability CAPABILITY_META_DATA_DIM_OTHERS
		{
			[HideFromJava]
			get
			{
				return metaDataDimOthers;
			}
		}

		public static INAServerCapability CAPABILITY_META_DATA_DISPLAY_ATTRIBUTE
		{
			[HideFromJava]
			get
			{
				return metaDataDisplayAttribute;
			}
		}

		public static INAServerCapability CAPABILITY_BUG_FIX_DIMENSION_TYPE_TIME
		{
			[HideFromJava]
			get
			{
				return bugFixDimensionTypeTime;
			}
		}

		/// <summary>
		/// Reads metaDataIsModeled, registered under "MetadataDimensionIsModeled".
		/// </summary>
		public static INAServerCapability CAPABILITY_META_DATA__IS_MODELED
		{
			[HideFromJava]
			get
			{
				return metaDataIsModeled;
			}
		}

		public static INAServerCapability CAPABILITY_RS_ENCODED_RESULT_SET
		{
			[HideFromJava]
			get
			{
				return rsEncodedResultSet;
			}
		}

		public static INAServerCapability CAPABILITY_RS_SET_OPERAND
		{
			[HideFromJava]
			get
			{
				return rsSetOperand;
			}
		}

		public static INAServerCapability CAPABILITY_DATA_CATEGORY
		{
			[HideFromJava]
			get
			{
				return dataCategory;
			}
		}

		public static INAServerCapability CAPABILITY_RS_CELL_MEASURE
		{
			[HideFromJava]
			get
			{
				return rsCellMeasure;
			}
		}

		public static INAServerCapability CAPABILITY_HIERARCHY_STRUCTURE
		{
			[HideFromJava]
			get
			{
				return hierarchyStructure;
			}
		}

		public static INAServerCapability ATTRIBUTE_HIERARCHY_UNIQUE_FIELDS
		{
			[HideFromJava]
			get
			{
				return attributeHierarchyUniqueFields;
			}
		}

		public static INAServerCapability CAPABILITY_HIERARCHY_TEXT_NAME
		{
			[HideFromJava]
			get
			{
				return hierarchyTextName;
			}
		}

		public static INAServerCapability CAPABILITY_HIERARCHY_DELTA_DRILL
		{
			[HideFromJava]
			get
			{
				return hierarchyDeltaDrill;
			}
		}

		public static INAServerCapability TECHNICAL_AXIS
		{
			[HideFromJava]
			get
			{
				return technicalAxis;
			}
		}

		/// <summary>
		/// Returns hierarchyLevel, registered as "ResultSetHierarchyLevel"; this is a different
		/// instance from CAPABILITY_METADATA_HIERARCHY_LEVEL, which carries
		/// "MetadataHierarchyLevels".
		/// </summary>
		public static INAServerCapability HIERARCHY_LEVEl
		{
			[HideFromJava]
			get
			{
				return hierarchyLevel;
			}
		}

		public static INAServerCapability RETURNED_DATA_SELECTION
		{
			[HideFromJava]
			get
			{
				return returnedDataSelection;
			}
		}

		public static INAServerCapability CAPABILITY_META_DATA_REPOSITORY_SUFFIX
		{
			[HideFromJava]
			get
			{
				return metaDataRepositorySuffix;
			}
		}

		public static INAServerCapability CAPABILITY_HIERARCHY_TRAPEZOID_FILTER
		{
			[HideFromJava]
			get
			{
				return hierarchyTrapezoidFilter;
			}
		}

		public static INAServerCapability CAPABILITY_HIERARCHY_DATA_EXCL_FILTER
		{
			[HideFromJava]
			get
			{
				return hierarchyDataExclFilter;
			}
		}

		public static INAServerCapability CAPABILITY_UNIQUE_ATTRIBUTE_NAMES
		{
			[HideFromJava]
			get
			{
				return uniqueAttributeNames;
			}
		}

		public static INAServerCapability CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION
		{
			[HideFromJava]
			get
			{
				return supportsHierarchySelectionAsFlatSelection;
			}
		}

		/// <summary>
		/// Carries the string "ReturnResultSetSizeWhenResultSetExceeded", which differs from the
		/// property's wording.
		/// </summary>
		public static INAServerCapability RETURN_RESULT_SET_SIZE_WHEN_LIMIT_EXCEEDED
		{
			[HideFromJava]
			get
			{
				return returnResultSetSizeWhenLimitExceeded;
			}
		}

		/// <summary>
		/// Reads legacyExpandHierarchyBottomUp, whose string "ExpandHierarchyBottomUp" is also used
		/// by EXPAND_HIERARCHY_BOTTOM_UP; because that one is created afterwards,
		/// get("ExpandHierarchyBottomUp") returns the EXPAND_HIERARCHY_BOTTOM_UP instance, not this
		/// one.
		/// </summary>
		public static INAServerCapability CAPABILITY_EXPNAD_HIERARCHY_BOTTOM_UP
		{
			[HideFromJava]
			get
			{
				return legacyExpandHierarchyBottomUp;
			}
		}

		/// <summary>
		/// This is the instance the registry holds for "ExpandHierarchyBottomUp", since its put ran
		/// last.
		/// </summary>
		public static INAServerCapability EXPAND_HIERARCHY_BOTTOM_UP
		{
			[HideFromJava]
			get
			{
				return expandHierarchyBottomUp;
			}
		}

		public static INAServerCapability CUBE_BLENDING
		{
			[HideFromJava]
			get
			{
				return cubeBlending;
			}
		}

		/// <summary>
		/// Carries the string "CubeBlendingCustomMembers", not one built from the property name.
		/// </summary>
		public static INAServerCapability CUBE_BLENDING_STRUCTURE_MEMBERS
		{
			[HideFromJava]
			get
			{
				return cubeBlendingStructureMembers;
			}
		}

		public static INAServerCapability CAPABILITY_MDS_EXPRESSION
		{
			[HideFromJava]
			get
			{
				return mdsExpression;
			}
		}

		public static INAServerCapability CUSTOM_DIMENSION_FILTER_CAPABILITIES
		{
			[HideFromJava]
			get
			{
				return customDimensionFilterCapabilities;
			}
		}

		/// <summary>
		/// The registered string is "IgnoreUnitOfNullValueInAggregation", so lookups must use that
		/// text rather than the property name.
		/// </summary>
		public static INAServerCapability IGNORE_UNIT_VALUE_IN_AGGREGATION
		{
			[HideFromJava]
			get
			{
				return ignoreUnitValueInAggregation;
			}
		}

		public static INAServerCapability IGNORE_UNIT_OF_ZERO_VALUE_IN_AGGREGATION
		{
			[HideFromJava]
			get
			{
				return ignoreUnitOfZeroValueInAggregation;
			}
		}

		public static INAServerCapability CAPABILITY_SORT_NULL_AS_SMALLEST
		{
			[HideFromJava]
			get
			{
				return sortNullAsSmallest;
			}
		}

		public static INAServerCapability CAPABILITY_SUPPORT_EXTENDED_SORT
		{
			[HideFromJava]
			get
			{
				return supportExtendedSort;
			}
		}

		public static INAServerCapability EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS
		{
			[HideFromJava]
			get
			{
				return exceptionAggregationDimsAndFormulas;
			}
		}

		public static INAServerCapability METADATA_DIMENSION_CAN_BE_AGGREGATED
		{
			[HideFromJava]
			get
			{
				return metadataDimensionCanBeAggregated;
			}
		}

		public static INAServerCapability CAPABILITY_METADATA_HIERARCHY_LEVEL
		{
			[HideFromJava]
			get
			{
				return metadataHierarchyLevel;
			}
		}

		public static INAServerCapability VIRTUAL_DATA_SOURCE_STRUCTURE_MEMBERS
		{
			[HideFromJava]
			get
			{
				return virtualDataSourceStructureMembers;
			}
		}

		public static INAServerCapability CAPABILITY_VIRTUAL_DATA_SOURCE_TYPE_COLUMNS
		{
			[HideFromJava]
			get
			{
				return virtualDataSourceTypeColumns;
			}
		}

		public static INAServerCapability CAPABILITY_METADATA_DIMENSION_VISIBILITY
		{
			[HideFromJava]
			get
			{
				return metadataDimensionVisibility;
			}
		}

		public static INAServerCapability CAPABILITY_MEASURE_MEMBER_METADATA
		{
			[HideFromJava]
			get
			{
				return measureMemberMetadata;
			}
		}

		public static INAServerCapability CAPABILITY_MEASURE_MEMBER_DETAILS
		{
			[HideFromJava]
			get
			{
				return measureMemberDetails;
			}
		}

		/// <summary>
		/// Registered under "CustomDimension1MemberType"; CAPABILITY_NAMED_MEASURE_MEMBER likewise
		/// uses "NamedCustomDimensionMember".
		/// </summary>
		public static INAServerCapability CAPABILITY_MEASURE_MEMBER_TYPE
		{
			[HideFromJava]
			get
			{
				return measureMemberType;
			}
		}

		public static INAServerCapability CAPABILITY_NAMED_MEASURE_MEMBER
		{
			[HideFromJava]
			get
			{
				return namedMeasureMember;
			}
		}

		/// <summary>
		/// Returns the service type passed to the constructor; for every instance created in this
		/// class that is ANALYTICS.
		/// </summary>
		public virtual INAServiceType getServiceType()
		{
			return serviceType;
		}

		/// <summary>
		/// Builds the registry and every capability once per type load. The order of the first step
		/// matters: the constructor writes into instances, so creating any instance before the map
		/// exists would fail with a null reference. The order of the later steps matters only where
		/// two strings coincide, since the later put wins.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			157,
			234,
			69,
			244,
			69,
			244,
			70,
			244,
			69,
			244,
			69,
			244,
			69,
			244,
			69,
			180,
			244,
			77,
			148,
			148,
			148,
			244,
			69,
			148,
			244,
			69,
			244,
			69,
			148,
			180,
			180,
			180,
			180,
			148,
			244,
			69,
			148,
			148,
			148,
			244,
			69,
			244,
			69,
			180,
			180,
			180,
			180,
			148,
			148,
			148,
			180,
			148,
			148,
			148,
			148,
			148,
			180,
			180,
			180,
			180,
			180,
			180,
			180,
			148,
			148,
		})]
		static INAServerCapability()
		{
			// Must stay first; each following constructor call puts into this map.
			instances = new HashMap();
			// From here on each line both assigns a field and adds a map entry keyed by the given
			// string, so the string, not the field name, is what get matches against.
			valuesRounded = new INAServerCapability(INAServiceType.ANALYTICS, "ValuesRounded");
			semanticalErrorType = new INAServerCapability(INAServiceType.ANALYTICS, "SemanticalErrorType");
			metaDataSemanticType = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataSemanticType");
			metaDataDimGroup = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataDimensionGroup");
			isVirtualDescription = new INAServerCapability(INAServiceType.ANALYTICS, "IsVirtualDescription");
			metaDataDimOthers = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataDimensionOthers");
			metaDataDisplayAttribute = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataIsDisplayAttribute");
			bugFixDimensionTypeTime = new INAServerCapability(INAServiceType.ANALYTICS, "BugFixDimensionTypeTime");
			metaDataIsModeled = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataDimensionIsModeled");
			// Registered as "SupportsEncodedResultSet2", with the trailing digit part of the key.
			rsEncodedResultSet = new INAServerCapability(INAServiceType.ANALYTICS, "SupportsEncodedResultSet2");
			rsSetOperand = new INAServerCapability(INAServiceType.ANALYTICS, "SupportsSetOperand");
			dataCategory = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataDataCategory");
			rsCellMeasure = new INAServerCapability(INAServiceType.ANALYTICS, "ResultSetCellMeasure");
			hierarchyStructure = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataHierarchyStructure");
			attributeHierarchyUniqueFields = new INAServerCapability(INAServiceType.ANALYTICS, "AttributeHierarchyUniqueFields");
			hierarchyTextName = new INAServerCapability(INAServiceType.ANALYTICS, "HierarchyKeyTextName");
			hierarchyDeltaDrill = new INAServerCapability(INAServiceType.ANALYTICS, "HierarchyNavigationDeltaMode");
			technicalAxis = new INAServerCapability(INAServiceType.ANALYTICS, "TechnicalAxis");
			hierarchyLevel = new INAServerCapability(INAServiceType.ANALYTICS, "ResultSetHierarchyLevel");
			returnedDataSelection = new INAServerCapability(INAServiceType.ANALYTICS, "ReturnedDataSelection");
			tmpSp9 = new INAServerCapability(INAServiceType.ANALYTICS, "SP9");
			metaDataRepositorySuffix = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataRepositorySuffix");
			hierarchyTrapezoidFilter = new INAServerCapability(INAServiceType.ANALYTICS, "HierarchyTrapezoidFilter");
			hierarchyDataExclFilter = new INAServerCapability(INAServiceType.ANALYTICS, "HierarchyDataAndExcludingFilters");
			uniqueAttributeNames = new INAServerCapability(INAServiceType.ANALYTICS, "UniqueAttributeNames");
			supportsHierarchySelectionAsFlatSelection = new INAServerCapability(INAServiceType.ANALYTICS, "SupportsHierarchySelectionAsFlatSelection");
			returnResultSetSizeWhenLimitExceeded = new INAServerCapability(INAServiceType.ANALYTICS, "ReturnResultSetSizeWhenResultSetExceeded");
			// Both this line and the next use "ExpandHierarchyBottomUp"; the next put replaces
			// this entry, so this instance stays reachable only through its field and property.
			legacyExpandHierarchyBottomUp = new INAServerCapability(INAServiceType.ANALYTICS, "ExpandHierarchyBottomUp");
			expandHierarchyBottomUp = new INAServerCapability(INAServiceType.ANALYTICS, "ExpandHierarchyBottomUp");
			cubeBlending = new INAServerCapability(INAServiceType.ANALYTICS, "CubeBlending");
			cubeBlendingStructureMembers = new INAServerCapability(INAServiceType.ANALYTICS, "CubeBlendingCustomMembers");
			mdsExpression = new INAServerCapability(INAServiceType.ANALYTICS, "MdsExpression");
			customDimensionFilterCapabilities = new INAServerCapability(INAServiceType.ANALYTICS, "CustomDimensionFilterCapabilities");
			ignoreUnitValueInAggregation = new INAServerCapability(INAServiceType.ANALYTICS, "IgnoreUnitOfNullValueInAggregation");
			ignoreUnitOfZeroValueInAggregation = new INAServerCapability(INAServiceType.ANALYTICS, "IgnoreUnitOfZeroValueInAggregation");
			sortNullAsSmallest = new INAServerCapability(INAServiceType.ANALYTICS, "SortNullAsSmallest");
			supportExtendedSort = new INAServerCapability(INAServiceType.ANALYTICS, "SupportsExtendedSort");
			exceptionAggregationDimsAndFormulas = new INAServerCapability(INAServiceType.ANALYTICS, "ExceptionAggregationDimsAndFormulas");
			metadataDimensionCanBeAggregated = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataDimensionCanBeAggregated");
			metadataHierarchyLevel = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataHierarchyLevels");
			virtualDataSourceStructureMembers = new INAServerCapability(INAServiceType.ANALYTICS, "VirtualDataSourceStructureMembers");
			// Created late in the sequence, though its property appears near the top of the class;
			// order here affects nothing, because the string is unique.
			supportsInaModelMetadata = new INAServerCapability(INAServiceType.ANALYTICS, "SupportsInAModelMetadata");
			virtualDataSourceTypeColumns = new INAServerCapability(INAServiceType.ANALYTICS, "VirtualDataSourceTypeColumns");
			metadataDimensionVisibility = new INAServerCapability(INAServiceType.ANALYTICS, "MetadataDimensionVisibility");
			measureMemberMetadata = new INAServerCapability(INAServiceType.ANALYTICS, "MeasureMemberMetadata");
			measureMemberDetails = new INAServerCapability(INAServiceType.ANALYTICS, "MeasureMemberDetails");
			measureMemberType = new INAServerCapability(INAServiceType.ANALYTICS, "CustomDimension1MemberType");
			namedMeasureMember = new INAServerCapability(INAServiceType.ANALYTICS, "NamedCustomDimensionMember");
			inaModelExternalDimension = new INAServerCapability(INAServiceType.ANALYTICS, "InAModelExternalDimension");
			// Key is "InAModelExternalValuehelp" with a lower-case h; lookups are case-sensitive,
			// so only that exact spelling finds this instance.
			inaModelExternalValueHelp = new INAServerCapability(INAServiceType.ANALYTICS, "InAModelExternalValuehelp");
		}

		/// <summary>
		/// Returns the shared instance for an exact, case-sensitive match of the registered string,
		/// or null when none was registered: get("CubeBlending") gives cubeBlending, while
		/// get("cubeblending") gives null. No service type is checked.
		/// </summary>
		[LineNumberTable(213)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INAServerCapability get(string capability)
		{
			return (INAServerCapability)instances.get(capability);
		}

		/// <summary>
		/// Looks the name up as the one-argument get does, then accepts the result only when its
		/// service type equals serviceType under ==. A missing name and a mismatched type both give
		/// null, so callers cannot tell them apart.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			109,
			113,
			114,
			130,
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INAServerCapability get(INAServiceType serviceType, string capabilityName)
		{
			INAServerCapability iNAServerCapability = (INAServerCapability)instances.get(capabilityName);
			// With every instance built as ANALYTICS, get(ANALYTICS, "TechnicalAxis") returns
			// technicalAxis, while any other service type value fails this test for every name
			// registered here.
			if (iNAServerCapability != null && iNAServerCapability.getServiceType() == serviceType)
			{
				return iNAServerCapability;
			}
			// Reached both for an unknown name and for a known name under another service type.
			return null;
		}
	}
}
