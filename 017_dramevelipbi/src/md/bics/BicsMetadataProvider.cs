/*
 * Exposes a fixed set of shared metadata parameter objects, held in static fields of a sealed
 * provider type that extends AbstractMetadataProvider. Each named field has a matching public
 * read-only static property that returns the field as it stands. Callers outside the assembly can
 * therefore read the parameters, but only assembly code can replace them through the internal
 * fields. A further run of internal fields has no property and is reachable only inside the
 * assembly. EnsureClassInitialized lets a caller touch the type before its first read, and the
 * private instance field can hold one provider object that belongs to the type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata.definition;
namespace dramevel.ip.bi.md.bics
{
	public sealed partial class BicsMetadataProvider : AbstractMetadataProvider
	{
		/// <summary>
		/// A public static field rather than a property, so any caller can read and assign it
		/// directly. It is typed IMdItem, unlike the IMdParameter fields below, and no getter wraps
		/// it. Until something assigns it, it holds null, the default for a static reference field.
		/// </summary>
		public static IMdItem COMMAND_RELOAD_DATA;

		/// <summary>
		/// Private static slot for a provider object; being static, it belongs to the type rather
		/// than to any one instance, and it reads as null until assigned. None of the members below
		/// read or write it.
		/// </summary>
		private static BicsMetadataProvider instance;

		/// <summary>
		/// Each internal static field from here through detailsOnColumns backs one public getter
		/// below, paired by name: a camelCase field with an upper snake case property, as with
		/// notBetween and NOT_BETWEEN. Keep a field and its getter in step when renaming, since
		/// callers outside the assembly reach the value only through the property.
		/// </summary>
		internal static IMdParameter between;

		internal static IMdParameter notBetween;

		internal static IMdParameter equal;

		internal static IMdParameter notEqual;

		internal static IMdParameter greaterThan;

		internal static IMdParameter greaterEqual;

		internal static IMdParameter lessThan;

		internal static IMdParameter lessEqual;

		internal static IMdParameter topCount;

		internal static IMdParameter topSum;

		internal static IMdParameter topPercentage;

		internal static IMdParameter bottomCount;

		internal static IMdParameter bottomPercentage;

		internal static IMdParameter bottomSum;

		internal static IMdParameter abapClassName;

		internal static IMdParameter aggregationLevel;

		internal static IMdParameter allDataCellsProperties;

		internal static IMdParameter allValuesEntryIncluded;

		internal static IMdParameter any;

		internal static IMdParameter applyAlertLvlToDataCells;

		internal static IMdParameter applyDefaultTranslation;

		internal static IMdParameter applyDetailCalcToResults;

		internal static IMdParameter attributeList;

		internal static IMdParameter attributeMemberSelection;

		internal static IMdParameter axesSelections;

		internal static IMdParameter lowValue;

		internal static IMdParameter highValue;

		internal static IMdParameter axis;

		internal static IMdParameter axisPosition;

		internal static IMdParameter axisProperties;

		internal static IMdParameter axisToApplyAlertLevels;

		internal static IMdParameter axisTupleIndex;

		internal static IMdParameter axisTuplePos;

		internal static IMdParameter axisType;

		internal static IMdParameter biVeriDynamic;

		internal static IMdParameter biVeriInteger;

		internal static IMdParameter biVeriList;

		internal static IMdParameter biVeriListEntry;

		internal static IMdParameter exceptionThreshold;

		internal static IMdParameter changedDataSettings;

		internal static IMdParameter characteristic;

		internal static IMdParameter characteristicContext;

		internal static IMdParameter characteristicContextList;

		internal static IMdParameter characteristicContextOpt;

		internal static IMdParameter characteristicContextType;

		internal static IMdParameter comparisonOperation;

		internal static IMdParameter alertLevel;

		internal static IMdParameter characteristicList;

		internal static IMdParameter characteristicMember;

		internal static IMdParameter characteristicSelections;

		internal static IMdParameter characteristicSet;

		internal static IMdParameter characteristicTextBinding;

		internal static IMdParameter characteristics;

		internal static IMdParameter characteristicsSelections;

		internal static IMdParameter genericTextElement;

		internal static IMdParameter condition;

		internal static IMdParameter cumulation;

		internal static IMdParameter customerExit;

		internal static IMdParameter query;

		internal static IMdParameter selectionObject;

		internal static IMdParameter selectorView;

		internal static IMdParameter customerExitList;

		internal static IMdParameter customerExitType;

		internal static IMdParameter dataCell;

		internal static IMdParameter dataCellCondition;

		internal static IMdParameter dataCellConditionOperation;

		internal static IMdParameter dataCellConditions;

		internal static IMdParameter dataColumn;

		internal static IMdParameter dataColumnFrom;

		internal static IMdParameter dataColumnTo;

		internal static IMdParameter allMembers;

		internal static IMdParameter dataProviderCharacteristic;

		internal static IMdParameter infoprovider;

		internal static IMdParameter dataProviderRef;

		internal static IMdParameter dataProviderResultSet;

		internal static IMdParameter dataProviderType;

		internal static IMdParameter dataReadMode;

		internal static IMdParameter dataRow;

		internal static IMdParameter decimalPlaces;

		internal static IMdParameter detailCalculation;

		internal static IMdParameter detailCalculationDirection;

		internal static IMdParameter detailsOnColumns;

		/// <summary>
		/// The internal static fields from here to iok have no public property, so only code in the
		/// same assembly can read or set them. Like every static reference field here, each holds
		/// null until assigned.
		/// </summary>
		internal static IMdParameter iin;

		internal static IMdParameter iiq;

		internal static IMdParameter iis;

		internal static IMdParameter iit;

		internal static IMdParameter iiu;

		internal static IMdParameter iiw;

		internal static IMdParameter iix;

		internal static IMdParameter iiy;

		internal static IMdParameter iiz;

		internal static IMdParameter ijb;

		internal static IMdParameter ijc;

		internal static IMdParameter ijd;

		internal static IMdParameter ije;

		internal static IMdParameter ijf;

		internal static IMdParameter ijg;

		internal static IMdParameter ijh;

		internal static IMdParameter iji;

		internal static IMdParameter ijj;

		internal static IMdParameter ijk;

		internal static IMdParameter ijl;

		internal static IMdParameter ijm;

		internal static IMdParameter ijn;

		internal static IMdParameter ijp;

		internal static IMdParameter ijq;

		internal static IMdParameter ijr;

		internal static IMdParameter ijt;

		internal static IMdParameter iju;

		internal static IMdParameter ijv;

		internal static IMdParameter ijw;

		internal static IMdParameter ijx;

		internal static IMdParameter ijy;

		internal static IMdParameter ijz;

		internal static IMdParameter ika;

		internal static IMdParameter ikb;

		internal static IMdParameter ikc;

		internal static IMdParameter ikd;

		internal static IMdParameter ike;

		internal static IMdParameter ikf;

		internal static IMdParameter ikg;

		internal static IMdParameter ikh;

		internal static IMdParameter iki;

		internal static IMdParameter ikj;

		internal static IMdParameter ikk;

		internal static IMdParameter ikl;

		internal static IMdParameter ikm;

		internal static IMdParameter ikn;

		internal static IMdParameter iko;

		internal static IMdParameter ikp;

		internal static IMdParameter ikq;

		internal static IMdParameter ikr;

		internal static IMdParameter iks;

		internal static IMdParameter ikt;

		internal static IMdParameter iku;

		internal static IMdParameter ikv;

		internal static IMdParameter ikw;

		internal static IMdParameter ikx;

		internal static IMdParameter iky;

		internal static IMdParameter ikz;

		internal static IMdParameter ila;

		internal static IMdParameter ilb;

		internal static IMdParameter ilc;

		internal static IMdParameter ild;

		internal static IMdParameter ile;

		internal static IMdParameter ilf;

		internal static IMdParameter ilg;

		internal static IMdParameter ilh;

		internal static IMdParameter ili;

		internal static IMdParameter ilj;

		internal static IMdParameter ilk;

		internal static IMdParameter ill;

		internal static IMdParameter ilm;

		internal static IMdParameter iln;

		internal static IMdParameter ilo;

		internal static IMdParameter ilp;

		internal static IMdParameter ilq;

		internal static IMdParameter ilr;

		internal static IMdParameter ils;

		internal static IMdParameter ilu;

		internal static IMdParameter ilv;

		internal static IMdParameter ilw;

		internal static IMdParameter ilx;

		internal static IMdParameter ily;

		internal static IMdParameter ilz;

		internal static IMdParameter imb;

		internal static IMdParameter ime;

		internal static IMdParameter imf;

		internal static IMdParameter img;

		internal static IMdParameter imj;

		internal static IMdParameter imk;

		internal static IMdParameter imn;

		internal static IMdParameter imq;

		internal static IMdParameter imr;

		internal static IMdParameter ims;

		internal static IMdParameter imt;

		internal static IMdParameter imu;

		internal static IMdParameter imw;

		internal static IMdParameter imx;

		internal static IMdParameter imy;

		internal static IMdParameter imz;

		internal static IMdParameter inb;

		internal static IMdParameter inc;

		internal static IMdParameter ind;

		internal static IMdParameter ine;

		internal static IMdParameter ing;

		internal static IMdParameter inh;

		internal static IMdParameter ini;

		internal static IMdParameter inj;

		internal static IMdParameter ink;

		internal static IMdParameter inl;

		internal static IMdParameter inm;

		internal static IMdParameter inn;

		internal static IMdParameter ino;

		internal static IMdParameter inp;

		internal static IMdParameter inq;

		internal static IMdParameter inr;

		internal static IMdParameter ins;

		internal static IMdParameter inu;

		internal static IMdParameter inv;

		internal static IMdParameter inw;

		internal static IMdParameter inx;

		internal static IMdParameter iny;

		internal static IMdParameter inz;

		internal static IMdParameter ioa;

		internal static IMdParameter iob;

		internal static IMdParameter ioc;

		internal static IMdParameter ioe;

		internal static IMdParameter iog;

		internal static IMdParameter ioh;

		internal static IMdParameter ioi;

		internal static IMdParameter ioj;

		internal static IMdParameter iok;

		/// <summary>
		/// The body is empty; the effect comes from the call itself, which gives the runtime a
		/// point at which to prepare the type and run any static initialization it needs before the
		/// caller reads the fields. NoInlining keeps the call from being folded into the caller,
		/// where an empty body could otherwise disappear.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureClassInitialized()
		{
		}

		/// <summary>
		/// Public parameterless constructor with an empty body. It adds no setup beyond the
		/// implicit call to the base AbstractMetadataProvider constructor, and it touches none of
		/// the static fields, which belong to the type rather than to the object it builds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsMetadataProvider()
		{
		}

		/// <summary>
		/// Each getter below follows this pattern: it returns the reference its backing field holds
		/// at the moment of the call, with no copy, check or lazy creation. Two reads give the same
		/// object unless the field is reassigned between them, so BETWEEN == BETWEEN holds by
		/// reference. If the field is still unset, the getter returns null rather than throwing.
		/// </summary>
		public static IMdParameter BETWEEN
		{
			// HideFromJava is an IKVM attribute that keeps this getter out of what Java code sees
			// of the type, so the getter serves .NET callers. The same attribute sits on every
			// getter below.
			[HideFromJava]
			get
			{
				return between;
			}
		}

		/// <summary>
		/// There is no setter, so this value is read-only outside the assembly; code inside it can
		/// still change what NOT_BETWEEN returns by assigning notBetween.
		/// </summary>
		public static IMdParameter NOT_BETWEEN
		{
			[HideFromJava]
			get
			{
				return notBetween;
			}
		}

		public static IMdParameter EQUAL
		{
			[HideFromJava]
			get
			{
				return equal;
			}
		}

		public static IMdParameter NOT_EQUAL
		{
			[HideFromJava]
			get
			{
				return notEqual;
			}
		}

		public static IMdParameter GREATER_THAN
		{
			[HideFromJava]
			get
			{
				return greaterThan;
			}
		}

		public static IMdParameter GREATER_EQUAL
		{
			[HideFromJava]
			get
			{
				return greaterEqual;
			}
		}

		public static IMdParameter LESS_THAN
		{
			[HideFromJava]
			get
			{
				return lessThan;
			}
		}

		public static IMdParameter LESS_EQUAL
		{
			[HideFromJava]
			get
			{
				return lessEqual;
			}
		}

		/// <summary>
		/// Declaration order of these fields and getters carries no meaning at run time. Each
		/// getter names its own field directly, so moving or inserting one does not shift what
		/// another returns.
		/// </summary>
		public static IMdParameter TOP_COUNT
		{
			[HideFromJava]
			get
			{
				return topCount;
			}
		}

		public static IMdParameter TOP_SUM
		{
			[HideFromJava]
			get
			{
				return topSum;
			}
		}

		public static IMdParameter TOP_PERCENTAGE
		{
			[HideFromJava]
			get
			{
				return topPercentage;
			}
		}

		public static IMdParameter BOTTOM_COUNT
		{
			[HideFromJava]
			get
			{
				return bottomCount;
			}
		}

		public static IMdParameter BOTTOM_PERCENTAGE
		{
			[HideFromJava]
			get
			{
				return bottomPercentage;
			}
		}

		public static IMdParameter BOTTOM_SUM
		{
			[HideFromJava]
			get
			{
				return bottomSum;
			}
		}

		/// <summary>
		/// Despite the name, ABAP_CLASS_NAME returns an IMdParameter, like every other getter here,
		/// not a string.
		/// </summary>
		public static IMdParameter ABAP_CLASS_NAME
		{
			[HideFromJava]
			get
			{
				return abapClassName;
			}
		}

		public static IMdParameter AGGREGATION_LEVEL
		{
			[HideFromJava]
			get
			{
				return aggregationLevel;
			}
		}

		public static IMdParameter ALL_DATA_CELLS_PROPERTIES
		{
			[HideFromJava]
			get
			{
				return allDataCellsProperties;
			}
		}

		public static IMdParameter ALL_VALUES_ENTRY_INCLUDED
		{
			[HideFromJava]
			get
			{
				return allValuesEntryIncluded;
			}
		}

		public static IMdParameter ANY
		{
			[HideFromJava]
			get
			{
				return any;
			}
		}

		public static IMdParameter APPLY_ALERT_LVL_TO_DATA_CELLS
		{
			[HideFromJava]
			get
			{
				return applyAlertLvlToDataCells;
			}
		}

		public static IMdParameter APPLY_DEFAULT_TRANSLATION
		{
			[HideFromJava]
			get
			{
				return applyDefaultTranslation;
			}
		}

		public static IMdParameter APPLY_DETAIL_CALC_TO_RESULTS
		{
			[HideFromJava]
			get
			{
				return applyDetailCalcToResults;
			}
		}

		public static IMdParameter ATTRIBUTE_LIST
		{
			[HideFromJava]
			get
			{
				return attributeList;
			}
		}

		public static IMdParameter ATTRIBUTE_MEMBER_SELECTION
		{
			[HideFromJava]
			get
			{
				return attributeMemberSelection;
			}
		}

		public static IMdParameter AXES_SELECTIONS
		{
			[HideFromJava]
			get
			{
				return axesSelections;
			}
		}

		/// <summary>
		/// LOW_VALUE and HIGH_VALUE read separate fields through separate getters; nothing here
		/// ties them together or compares one with the other.
		/// </summary>
		public static IMdParameter LOW_VALUE
		{
			[HideFromJava]
			get
			{
				return lowValue;
			}
		}

		public static IMdParameter HIGH_VALUE
		{
			[HideFromJava]
			get
			{
				return highValue;
			}
		}

		public static IMdParameter AXIS
		{
			[HideFromJava]
			get
			{
				return axis;
			}
		}

		public static IMdParameter AXIS_POSITION
		{
			[HideFromJava]
			get
			{
				return axisPosition;
			}
		}

		public static IMdParameter AXIS_PROPERTIES
		{
			[HideFromJava]
			get
			{
				return axisProperties;
			}
		}

		public static IMdParameter AXIS_TO_APPLY_ALERT_LEVELS
		{
			[HideFromJava]
			get
			{
				return axisToApplyAlertLevels;
			}
		}

		public static IMdParameter AXIS_TUPLE_INDEX
		{
			[HideFromJava]
			get
			{
				return axisTupleIndex;
			}
		}

		public static IMdParameter AXIS_TUPLE_POS
		{
			[HideFromJava]
			get
			{
				return axisTuplePos;
			}
		}

		public static IMdParameter AXIS_TYPE
		{
			[HideFromJava]
			get
			{
				return axisType;
			}
		}

		/// <summary>
		/// The four BI_VERI getters read four distinct fields; sharing a name prefix does not make
		/// them share a value.
		/// </summary>
		public static IMdParameter BI_VERI_DYNAMIC
		{
			[HideFromJava]
			get
			{
				return biVeriDynamic;
			}
		}

		public static IMdParameter BI_VERI_INTEGER
		{
			[HideFromJava]
			get
			{
				return biVeriInteger;
			}
		}

		public static IMdParameter BI_VERI_LIST
		{
			[HideFromJava]
			get
			{
				return biVeriList;
			}
		}

		public static IMdParameter BI_VERI_LIST_ENTRY
		{
			[HideFromJava]
			get
			{
				return biVeriListEntry;
			}
		}

		public static IMdParameter EXCEPTION_THRESHOLD
		{
			[HideFromJava]
			get
			{
				return exceptionThreshold;
			}
		}

		public static IMdParameter CHANGED_DATA_SETTINGS
		{
			[HideFromJava]
			get
			{
				return changedDataSettings;
			}
		}

		public static IMdParameter CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return characteristic;
			}
		}

		public static IMdParameter CHARACTERISTIC_CONTEXT
		{
			[HideFromJava]
			get
			{
				return characteristicContext;
			}
		}

		public static IMdParameter CHARACTERISTIC_CONTEXT_LIST
		{
			[HideFromJava]
			get
			{
				return characteristicContextList;
			}
		}

		public static IMdParameter CHARACTERISTIC_CONTEXT_OPT
		{
			[HideFromJava]
			get
			{
				return characteristicContextOpt;
			}
		}

		public static IMdParameter CHARACTERISTIC_CONTEXT_TYPE
		{
			[HideFromJava]
			get
			{
				return characteristicContextType;
			}
		}

		public static IMdParameter COMPARISON_OPERATION
		{
			[HideFromJava]
			get
			{
				return comparisonOperation;
			}
		}

		/// <summary>
		/// Like every getter here, ALERT_LEVEL does no work beyond the field read, so it is cheap
		/// to call repeatedly and callers need not cache it.
		/// </summary>
		public static IMdParameter ALERT_LEVEL
		{
			[HideFromJava]
			get
			{
				return alertLevel;
			}
		}

		public static IMdParameter CHARACTERISTIC_LIST
		{
			[HideFromJava]
			get
			{
				return characteristicList;
			}
		}

		public static IMdParameter CHARACTERISTIC_MEMBER
		{
			[HideFromJava]
			get
			{
				return characteristicMember;
			}
		}

		public static IMdParameter CHARACTERISTIC_SELECTIONS
		{
			[HideFromJava]
			get
			{
				return characteristicSelections;
			}
		}

		public static IMdParameter CHARACTERISTIC_SET
		{
			[HideFromJava]
			get
			{
				return characteristicSet;
			}
		}

		public static IMdParameter CHARACTERISTIC_TEXT_BINDING
		{
			[HideFromJava]
			get
			{
				return characteristicTextBinding;
			}
		}

		public static IMdParameter CHARACTERISTICS
		{
			[HideFromJava]
			get
			{
				return characteristics;
			}
		}

		public static IMdParameter CHARACTERISTICS_SELECTIONS
		{
			[HideFromJava]
			get
			{
				return characteristicsSelections;
			}
		}

		public static IMdParameter GENERIC_TEXT_ELEMENT
		{
			[HideFromJava]
			get
			{
				return genericTextElement;
			}
		}

		/// <summary>
		/// CONDITION and DATA_CELL_CONDITION read different fields, condition and
		/// dataCellCondition, so using one in place of the other hands callers a different object.
		/// </summary>
		public static IMdParameter CONDITION
		{
			[HideFromJava]
			get
			{
				return condition;
			}
		}

		public static IMdParameter CUMULATION
		{
			[HideFromJava]
			get
			{
				return cumulation;
			}
		}

		public static IMdParameter CUSTOMER_EXIT
		{
			[HideFromJava]
			get
			{
				return customerExit;
			}
		}

		public static IMdParameter QUERY
		{
			[HideFromJava]
			get
			{
				return query;
			}
		}

		public static IMdParameter SELECTION_OBJECT
		{
			[HideFromJava]
			get
			{
				return selectionObject;
			}
		}

		public static IMdParameter SELECTOR_VIEW
		{
			[HideFromJava]
			get
			{
				return selectorView;
			}
		}

		public static IMdParameter CUSTOMER_EXIT_LIST
		{
			[HideFromJava]
			get
			{
				return customerExitList;
			}
		}

		public static IMdParameter CUSTOMER_EXIT_TYPE
		{
			[HideFromJava]
			get
			{
				return customerExitType;
			}
		}

		/// <summary>
		/// Because the stored reference itself is returned, every caller of DATA_CELL shares one
		/// object, and any state change made through it is seen by all of them.
		/// </summary>
		public static IMdParameter DATA_CELL
		{
			[HideFromJava]
			get
			{
				return dataCell;
			}
		}

		public static IMdParameter DATA_CELL_CONDITION
		{
			[HideFromJava]
			get
			{
				return dataCellCondition;
			}
		}

		public static IMdParameter DATA_CELL_CONDITION_OPERATION
		{
			[HideFromJava]
			get
			{
				return dataCellConditionOperation;
			}
		}

		public static IMdParameter DATA_CELL_CONDITIONS
		{
			[HideFromJava]
			get
			{
				return dataCellConditions;
			}
		}

		public static IMdParameter DATA_COLUMN
		{
			[HideFromJava]
			get
			{
				return dataColumn;
			}
		}

		/// <summary>
		/// DATA_COLUMN_FROM and DATA_COLUMN_TO read separate fields, and neither getter looks at
		/// the other, so any ordering between the two values rests entirely on whatever assigns the
		/// fields.
		/// </summary>
		public static IMdParameter DATA_COLUMN_FROM
		{
			[HideFromJava]
			get
			{
				return dataColumnFrom;
			}
		}

		public static IMdParameter DATA_COLUMN_TO
		{
			[HideFromJava]
			get
			{
				return dataColumnTo;
			}
		}

		public static IMdParameter ALL_MEMBERS
		{
			[HideFromJava]
			get
			{
				return allMembers;
			}
		}

		public static IMdParameter DATA_PROVIDER_CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return dataProviderCharacteristic;
			}
		}

		/// <summary>
		/// The property name is one word, INFOPROVIDER, matching the field infoprovider, so a
		/// search for INFO_PROVIDER will not find it.
		/// </summary>
		public static IMdParameter INFOPROVIDER
		{
			[HideFromJava]
			get
			{
				return infoprovider;
			}
		}

		public static IMdParameter DATA_PROVIDER_REF
		{
			[HideFromJava]
			get
			{
				return dataProviderRef;
			}
		}

		public static IMdParameter DATA_PROVIDER_RESULT_SET
		{
			[HideFromJava]
			get
			{
				return dataProviderResultSet;
			}
		}

		public static IMdParameter DATA_PROVIDER_TYPE
		{
			[HideFromJava]
			get
			{
				return dataProviderType;
			}
		}

		public static IMdParameter DATA_READ_MODE
		{
			[HideFromJava]
			get
			{
				return dataReadMode;
			}
		}

		public static IMdParameter DATA_ROW
		{
			[HideFromJava]
			get
			{
				return dataRow;
			}
		}

		public static IMdParameter DECIMAL_PLACES
		{
			[HideFromJava]
			get
			{
				return decimalPlaces;
			}
		}

		public static IMdParameter DETAIL_CALCULATION
		{
			[HideFromJava]
			get
			{
				return detailCalculation;
			}
		}

		public static IMdParameter DETAIL_CALCULATION_DIRECTION
		{
			[HideFromJava]
			get
			{
				return detailCalculationDirection;
			}
		}

		public static IMdParameter DETAILS_ON_COLUMNS
		{
			[HideFromJava]
			get
			{
				// detailsOnColumns is the last field with a public getter; the three-letter fields
				// declared after it stay internal only.
				return detailsOnColumns;
			}
		}
	}
}
