/*
 * Exposes a fixed catalogue of metadata parameter objects as static, read-only properties of
 * BicsMetadataProvider, each backed by a static field of the class. None of the properties
 * computes, caches, validates or creates anything; each just hands back the object already stored
 * in its field. Callers therefore see whatever the fields hold when the property is read, so their
 * values depend on when and how those fields are set. Because every getter carries IKVM's
 * HideFromJava attribute, the catalogue is aimed at .NET callers rather than the Java-facing view
 * of the class.
 */
using dramevel.ip.bi;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata.definition;
using IKVM.Attributes;

namespace dramevel.ip.bi.md.bics
{
	public sealed partial class BicsMetadataProvider : AbstractMetadataProvider
	{
		/// <summary>
		/// Every property in this class follows the same shape: a getter with no setter that
		/// returns one static field directly. Callers cannot swap a parameter through the property.
		/// They also get no fallback: if the field has not been assigned, the getter returns null
		/// rather than throwing or building a default.
		/// </summary>
		public static IMdParameter DETAILS_ON_ROWS
		{
			// HideFromJava is IKVM's attribute for leaving a member out of the Java view of the
			// type. It therefore limits who can see this getter, not what the getter does at
			// runtime. Each getter in the class carries it.
			[HideFromJava]
			get
			{
				return iin;
			}
		}

		/// <summary>
		/// Backing field names are short codes that do not follow the property names, and the
		/// sequence skips some codes. When adding or editing a property, read which field it
		/// returns instead of inferring the field from its neighbours.
		/// </summary>
		public static IMdParameter DIRECTION
		{
			[HideFromJava]
			get
			{
				return iiq;
			}
		}

		public static IMdParameter DISPLAY_SINGLE_FILTER_ENTRY
		{
			[HideFromJava]
			get
			{
				return iis;
			}
		}

		public static IMdParameter DRILL_AXIS
		{
			[HideFromJava]
			get
			{
				return iit;
			}
		}

		public static IMdParameter DRILL_CONTEXT
		{
			[HideFromJava]
			get
			{
				return iiu;
			}
		}

		public static IMdParameter DRILL_LEVEL
		{
			[HideFromJava]
			get
			{
				return iiw;
			}
		}

		public static IMdParameter DRILL_STATE
		{
			[HideFromJava]
			get
			{
				return iix;
			}
		}

		public static IMdParameter EMPHASIZED
		{
			[HideFromJava]
			get
			{
				return iiy;
			}
		}

		public static IMdParameter EQUAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return iiz;
			}
		}

		public static IMdParameter EVALUATION_AFTER_CALCULATION
		{
			[HideFromJava]
			get
			{
				return ijb;
			}
		}

		public static IMdParameter EXCEPTION
		{
			[HideFromJava]
			get
			{
				return ijc;
			}
		}

		public static IMdParameter EXCEPTION_THRESHOLD_LIST
		{
			[HideFromJava]
			get
			{
				return ijd;
			}
		}

		public static IMdParameter EXIT_ALIAS
		{
			[HideFromJava]
			get
			{
				return ije;
			}
		}

		public static IMdParameter FIRST_CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return ijf;
			}
		}

		public static IMdParameter FIRST_STRUC_MEMBER
		{
			[HideFromJava]
			get
			{
				return ijg;
			}
		}

		public static IMdParameter FORMULA_VARIABLE
		{
			[HideFromJava]
			get
			{
				return ijh;
			}
		}

		public static IMdParameter GENERIC_TEXT_BINDING
		{
			[HideFromJava]
			get
			{
				return iji;
			}
		}

		public static IMdParameter GENERIC_PROPERTY
		{
			[HideFromJava]
			get
			{
				return ijj;
			}
		}

		public static IMdParameter GENERIC_PROPERTY_LIST
		{
			[HideFromJava]
			get
			{
				return ijk;
			}
		}

		public static IMdParameter GREATER_EQUAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return ijl;
			}
		}

		public static IMdParameter GREATER_THAN_SELECTION
		{
			[HideFromJava]
			get
			{
				return ijm;
			}
		}

		public static IMdParameter HIERARCHY_DATE
		{
			[HideFromJava]
			get
			{
				return ijn;
			}
		}

		public static IMdParameter HIERARCHY_EXPAND_TO_LEVEL
		{
			[HideFromJava]
			get
			{
				return ijp;
			}
		}

		public static IMdParameter HIERARCHY_ID
		{
			[HideFromJava]
			get
			{
				return ijq;
			}
		}

		public static IMdParameter HIERARCHY_INFORMATION_LIST
		{
			[HideFromJava]
			get
			{
				return ijr;
			}
		}

		public static IMdParameter HIERARCHY_LEVEL_SELECTION
		{
			[HideFromJava]
			get
			{
				return ijt;
			}
		}

		/// <summary>
		/// The three STRUCTURE_CONTEXT properties sit among the HIERARCHY ones. Declaration order
		/// in a class has no effect on which object a property returns, so regrouping them changes
		/// nothing at runtime.
		/// </summary>
		public static IMdParameter STRUCTURE_CONTEXT
		{
			[HideFromJava]
			get
			{
				return iju;
			}
		}

		public static IMdParameter STRUCTURE_CONTEXT_MEMBER
		{
			[HideFromJava]
			get
			{
				return ijv;
			}
		}

		public static IMdParameter STRUCTURE_CONTEXT_TARGET
		{
			[HideFromJava]
			get
			{
				return ijw;
			}
		}

		public static IMdParameter HIERARCHY_NAME
		{
			[HideFromJava]
			get
			{
				return ijx;
			}
		}

		public static IMdParameter HIERARCHY_NODE
		{
			[HideFromJava]
			get
			{
				return ijy;
			}
		}

		public static IMdParameter HIERARCHY_NODE_TYPE
		{
			[HideFromJava]
			get
			{
				return ijz;
			}
		}

		public static IMdParameter HIERARCHY_RESTRICT_TO_LEVEL
		{
			[HideFromJava]
			get
			{
				return ika;
			}
		}

		public static IMdParameter HIERARCHY_VARIABLE
		{
			[HideFromJava]
			get
			{
				return ikb;
			}
		}

		public static IMdParameter HIERARCHY_VERSION
		{
			[HideFromJava]
			get
			{
				return ikc;
			}
		}

		public static IMdParameter INCLUDE_COLUMN_CHARS
		{
			[HideFromJava]
			get
			{
				return ikd;
			}
		}

		public static IMdParameter INCLUDE_FREE_CHARS
		{
			[HideFromJava]
			get
			{
				return ike;
			}
		}

		public static IMdParameter INCLUDE_ROW_CHARS
		{
			[HideFromJava]
			get
			{
				return ikf;
			}
		}

		public static IMdParameter INDEPENDENT
		{
			[HideFromJava]
			get
			{
				return ikg;
			}
		}

		public static IMdParameter INFO_OBJECT
		{
			[HideFromJava]
			get
			{
				return ikh;
			}
		}

		public static IMdParameter INFO_OBJECT_ATTRIBUTE
		{
			[HideFromJava]
			get
			{
				return iki;
			}
		}

		public static IMdParameter INFO_OBJECT_ATTRIBUTE_MEMBER
		{
			[HideFromJava]
			get
			{
				return ikj;
			}
		}

		public static IMdParameter INFO_OBJECT_MEMBER_VARIABLE
		{
			[HideFromJava]
			get
			{
				return ikk;
			}
		}

		public static IMdParameter INITIAL_DRILL_LEVEL
		{
			[HideFromJava]
			get
			{
				return ikl;
			}
		}

		public static IMdParameter INTERVAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return ikm;
			}
		}

		public static IMdParameter INTERVAL_SELECTION_HIGH_MEMBER
		{
			[HideFromJava]
			get
			{
				return ikn;
			}
		}

		public static IMdParameter INTERVAL_SELECTION_LOW_MEMBER
		{
			[HideFromJava]
			get
			{
				return iko;
			}
		}

		public static IMdParameter ITEM_CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return ikp;
			}
		}

		public static IMdParameter ITEM_INPUT
		{
			[HideFromJava]
			get
			{
				return ikq;
			}
		}

		public static IMdParameter ITEM_REF
		{
			[HideFromJava]
			get
			{
				return ikr;
			}
		}

		public static IMdParameter JAVA_CLASS_NAME
		{
			[HideFromJava]
			get
			{
				return iks;
			}
		}

		public static IMdParameter LABEL_VISIBLE
		{
			[HideFromJava]
			get
			{
				return ikt;
			}
		}

		public static IMdParameter LESS_EQUAL_SELECTION
		{
			[HideFromJava]
			get
			{
				return iku;
			}
		}

		public static IMdParameter LESS_THAN_SELECTION
		{
			[HideFromJava]
			get
			{
				return ikv;
			}
		}

		public static IMdParameter LEVEL
		{
			[HideFromJava]
			get
			{
				return ikw;
			}
		}

		public static IMdParameter LINKED_DATA_PROVIDER_REF
		{
			[HideFromJava]
			get
			{
				return ikx;
			}
		}

		/// <summary>
		/// The plain and _LIST forms return two separate fields. Nothing in these getters links the
		/// list parameter to its single counterpart, so each must be set on its own.
		/// </summary>
		public static IMdParameter LINKED_DATA_PROVIDER_REF_LIST
		{
			[HideFromJava]
			get
			{
				return iky;
			}
		}

		public static IMdParameter LITERAL
		{
			[HideFromJava]
			get
			{
				return ikz;
			}
		}

		public static IMdParameter LITERAL_MEMBER
		{
			[HideFromJava]
			get
			{
				return ila;
			}
		}

		public static IMdParameter MEMBER_ACCESS_PROPERTIES
		{
			[HideFromJava]
			get
			{
				return ilb;
			}
		}

		public static IMdParameter MEMBER_NAME
		{
			[HideFromJava]
			get
			{
				return ilc;
			}
		}

		public static IMdParameter MEMBER_PRESENTATION
		{
			[HideFromJava]
			get
			{
				return ild;
			}
		}

		public static IMdParameter MEMBER_PRESENTATION_LIST
		{
			[HideFromJava]
			get
			{
				return ile;
			}
		}

		public static IMdParameter MEMBERS_EXIT
		{
			[HideFromJava]
			get
			{
				return ilf;
			}
		}

		public static IMdParameter NAVIGATIONAL_STATE
		{
			[HideFromJava]
			get
			{
				return ilg;
			}
		}

		public static IMdParameter OBJECT_STATE
		{
			[HideFromJava]
			get
			{
				return ilh;
			}
		}

		public static IMdParameter PATTERN_SELECTION
		{
			[HideFromJava]
			get
			{
				return ili;
			}
		}

		public static IMdParameter PRECALCULATED_SET
		{
			[HideFromJava]
			get
			{
				return ilj;
			}
		}

		public static IMdParameter PRESENTATION_AREA
		{
			[HideFromJava]
			get
			{
				return ilk;
			}
		}

		public static IMdParameter RANGE
		{
			[HideFromJava]
			get
			{
				return ill;
			}
		}

		public static IMdParameter RANGE_SELECTION
		{
			[HideFromJava]
			get
			{
				return ilm;
			}
		}

		public static IMdParameter RANGE_SELECTION_OPERATOR
		{
			[HideFromJava]
			get
			{
				return iln;
			}
		}

		public static IMdParameter RANGE_SELECTION_SIGN
		{
			[HideFromJava]
			get
			{
				return ilo;
			}
		}

		public static IMdParameter RESULT
		{
			[HideFromJava]
			get
			{
				return ilp;
			}
		}

		public static IMdParameter RESULT_ALIGNMENT
		{
			[HideFromJava]
			get
			{
				return ilq;
			}
		}

		public static IMdParameter RESULT_CALC_BASED_CALC_VALUES
		{
			[HideFromJava]
			get
			{
				return ilr;
			}
		}

		public static IMdParameter RESULT_CALCULATION
		{
			[HideFromJava]
			get
			{
				return ils;
			}
		}

		public static IMdParameter RESULT_SET
		{
			[HideFromJava]
			get
			{
				return ilu;
			}
		}

		public static IMdParameter RESULT_VISIBILITY
		{
			[HideFromJava]
			get
			{
				return ilv;
			}
		}

		public static IMdParameter RRI_RECEIVER
		{
			[HideFromJava]
			get
			{
				return ilw;
			}
		}

		public static IMdParameter SAVE_VARIABLE_VALUES
		{
			[HideFromJava]
			get
			{
				return ilx;
			}
		}

		public static IMdParameter SCALING_FACTOR
		{
			[HideFromJava]
			get
			{
				return ily;
			}
		}

		public static IMdParameter SECOND_CHARACTERISTIC
		{
			[HideFromJava]
			get
			{
				return ilz;
			}
		}

		public static IMdParameter SECOND_STRUC_MEMBER
		{
			[HideFromJava]
			get
			{
				return imb;
			}
		}

		public static IMdParameter SELECT_OPTION
		{
			[HideFromJava]
			get
			{
				return ime;
			}
		}

		public static IMdParameter SELECT_OPTION_LIST
		{
			[HideFromJava]
			get
			{
				return imf;
			}
		}

		public static IMdParameter SELECTION
		{
			[HideFromJava]
			get
			{
				return img;
			}
		}

		public static IMdParameter SELECTION_VALIDATE_AUTOCORRECT
		{
			[HideFromJava]
			get
			{
				return imj;
			}
		}

		public static IMdParameter SELECTION_BINDING
		{
			[HideFromJava]
			get
			{
				return imk;
			}
		}

		public static IMdParameter SELECTION_BINDING_TYPE
		{
			[HideFromJava]
			get
			{
				return imn;
			}
		}

		public static IMdParameter SELECTION_BINDINGS
		{
			[HideFromJava]
			get
			{
				return imq;
			}
		}

		public static IMdParameter SELECTION_INPUT_STRING
		{
			[HideFromJava]
			get
			{
				return imr;
			}
		}

		public static IMdParameter SELECTIONS
		{
			[HideFromJava]
			get
			{
				return ims;
			}
		}

		public static IMdParameter SELECTOR_INITIAL_STATE
		{
			[HideFromJava]
			get
			{
				return imt;
			}
		}

		public static IMdParameter SIGN_PRESENTATION
		{
			[HideFromJava]
			get
			{
				return imu;
			}
		}

		public static IMdParameter SINGLE_MEMBER
		{
			[HideFromJava]
			get
			{
				return imw;
			}
		}

		public static IMdParameter SINGLE_MEMBER_EXIT
		{
			[HideFromJava]
			get
			{
				return imx;
			}
		}

		public static IMdParameter SINGLE_MEMBER_SELECTION
		{
			[HideFromJava]
			get
			{
				return imy;
			}
		}

		public static IMdParameter SORT_BY_ATTRIBUTE_MEMBER
		{
			[HideFromJava]
			get
			{
				return imz;
			}
		}

		public static IMdParameter SORT_BY_CHARACTERISTIC_MEMBER
		{
			[HideFromJava]
			get
			{
				return inb;
			}
		}

		public static IMdParameter SORT_BY_DEFAULT
		{
			[HideFromJava]
			get
			{
				return inc;
			}
		}

		public static IMdParameter SORT_BY_HIERARCHY
		{
			[HideFromJava]
			get
			{
				return ind;
			}
		}

		public static IMdParameter SORT_BY_SELECTION
		{
			[HideFromJava]
			get
			{
				return ine;
			}
		}

		public static IMdParameter SORT_BY_VALUE
		{
			[HideFromJava]
			get
			{
				return ing;
			}
		}

		public static IMdParameter SORT_TARGET
		{
			[HideFromJava]
			get
			{
				return inh;
			}
		}

		public static IMdParameter SORTED_ALPHABETICALLY
		{
			[HideFromJava]
			get
			{
				return ini;
			}
		}

		public static IMdParameter SORTING_TYPE
		{
			[HideFromJava]
			get
			{
				return inj;
			}
		}

		public static IMdParameter STRUCTURE_CONTEXT_LIST
		{
			[HideFromJava]
			get
			{
				return ink;
			}
		}

		public static IMdParameter TARGET_CURRENCY
		{
			[HideFromJava]
			get
			{
				return inl;
			}
		}

		public static IMdParameter TARGET_DATA_PROVIDER_REF
		{
			[HideFromJava]
			get
			{
				return inm;
			}
		}

		public static IMdParameter TARGET_DATA_PROVIDER_REF_LIST
		{
			[HideFromJava]
			get
			{
				return inn;
			}
		}

		public static IMdParameter TEXT_VARIABLE
		{
			[HideFromJava]
			get
			{
				return ino;
			}
		}

		public static IMdParameter TRANSLATION_MODE
		{
			[HideFromJava]
			get
			{
				return inp;
			}
		}

		public static IMdParameter VALUE_SET_VARIABLE
		{
			[HideFromJava]
			get
			{
				return inq;
			}
		}

		public static IMdParameter VAR_OPERATOR
		{
			[HideFromJava]
			get
			{
				return inr;
			}
		}

		public static IMdParameter VAR_SIGN
		{
			[HideFromJava]
			get
			{
				return ins;
			}
		}

		public static IMdParameter VAR_TYPE
		{
			[HideFromJava]
			get
			{
				return inu;
			}
		}

		public static IMdParameter VAR_VALUE
		{
			[HideFromJava]
			get
			{
				return inv;
			}
		}

		public static IMdParameter VAR_VALUE_HIGH_EXT
		{
			[HideFromJava]
			get
			{
				return inw;
			}
		}

		public static IMdParameter VAR_VALUE_LOW_EXT
		{
			[HideFromJava]
			get
			{
				return inx;
			}
		}

		public static IMdParameter VARIABLE
		{
			[HideFromJava]
			get
			{
				return iny;
			}
		}

		public static IMdParameter VARIABLE_INPUT_STRING
		{
			[HideFromJava]
			get
			{
				return inz;
			}
		}

		public static IMdParameter VARIABLE_SCREEN
		{
			[HideFromJava]
			get
			{
				return ioa;
			}
		}

		public static IMdParameter VARIABLE_SUBMIT_TARGET
		{
			[HideFromJava]
			get
			{
				return iob;
			}
		}

		public static IMdParameter VARIABLE_TYPE
		{
			[HideFromJava]
			get
			{
				return ioc;
			}
		}

		public static IMdParameter VARIABLE_VALUE
		{
			[HideFromJava]
			get
			{
				return ioe;
			}
		}

		public static IMdParameter VARIABLE_VALUES
		{
			[HideFromJava]
			get
			{
				return iog;
			}
		}

		public static IMdParameter VARIABLE_VARIANT
		{
			[HideFromJava]
			get
			{
				return ioh;
			}
		}

		public static IMdParameter ZERO_PRESENTATION
		{
			[HideFromJava]
			get
			{
				return ioi;
			}
		}

		public static IMdParameter ZERO_PRESENTATION_STRING
		{
			[HideFromJava]
			get
			{
				return ioj;
			}
		}

		/// <summary>
		/// Like the rest, this returns an IMdParameter object, not a URL string. Any text it
		/// carries has to be read from that object.
		/// </summary>
		public static IMdParameter REDIRECT_URL
		{
			[HideFromJava]
			get
			{
				return iok;
			}
		}
	}
}
