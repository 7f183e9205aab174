namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
	/// <summary>
	/// This class defines various constants used in RSBOL.
	/// 
	/// <P>This is an internal implementation and not part of the published interface.
	/// </P>
	/// </summary>
	public sealed class Rsbol : java.lang.Object
	{
		public Rsbol() {}

		//
		// Here we begin to define /sap/bw/gui/rsbol constants.
		//

		public const string TRUE = "X";

		/// <summary>
		/// Exactly one space; trimming or replacing it with "" changes the meaning when it is
		/// compared with backend flags.
		/// </summary>
		public const string FALSE = " ";

		//
		// Data dictionary structure names
		//

		//
		// RSBOLAP_SO_TSX_CART_PRODUCT
		//

		public sealed class DataDictionaryNames : java.lang.Object
		{
			public DataDictionaryNames() : base() {}

			/// <summary>Structure name of selection (ddic) </summary>
			public const string SELECTION = "RSBOLAP_SO_TSX_CART_PRODUCT";

			/// <summary>Structure name of selection row for single characteristic (ddic)</summary>
			public const string CHARACTERISTIC_SELECTION_ROW = "RSBOLAP_SO_S_CHAR_SELECTION";

			/// <summary>Structure name of selection for single characteristic (ddic)</summary>
			public const string CHARACTERISTIC_SELECTION = "RSBOLAP_SO_SX_CHAR_SELECTION";

			/// <summary>Table type name of selection for single characteristic (ddic)</summary>
			public const string SELECTIONS = "RSBOLAP_SO_T_CHAR_SELECTION";

			/// <summary>Structure name of drill step (ddic) </summary>
			public const string DRILL_STEP = "BICS_PROV_STATE_DRILL_STEP";

			/// <summary>Structure name of drill path step (ddic) </summary>
			public const string DRILL_PATH_STEP = "BICS_PROV_STATE_DRILL_PATH";
		}

		//
		// ----- IntTP -----
		//

		public sealed class IntTp : java.lang.Object
		{
			public IntTp() : base() {}

			/// <summary>
			/// One-character internal type codes as sent by the backend. convertToBics tests the
			/// same literals rather than these constants, so changing a value here does not change
			/// the conversion.
			/// </summary>
			public const string CHAR = "C";
			public const string NUMC = "N";
			public const string DATE = "D";
			public const string TIME = "T";
			public const string INTEGER = "I";
			public const string PACKED = "P";
			public const string FLOAT = "F";
			public const string HEX = "H";
			public const string DEC_TIME = "1";
			public const string DEC_DATE = "2";
		}

		//
		// Conversion into BICS
		//

		public static dramevel.ip.bi.@base.application.@base.ValueType convertToBics(string intTp)
		{
			if (true == "C".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
			}
			else if (true == "N".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
			}
			else if (true == "D".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY;
			}
			else if (true == "T".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN;
			}
			else if (true == "I".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.INTEGER;
			}
			else if (true == "P".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
			}
			else if (true == "F".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
			}
			else if (true == "H".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
			}
			else if (true == "1".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
			}
			else if (true == "2".Equals(intTp))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
			}
			return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
		}

		//
		// ----- ValueException -----
		//

		public sealed class ValueException : java.lang.Object
		{
			public ValueException() : base() {}
			/// <summary>
			/// Exception codes for a value, numbered from 1. There is no 0.
			/// </summary>
			public const int NORMAL = 1;
			public const int NO_AUTHORIZATION = 2;
			public const int DIFF0 = 3;
			public const int ERROR = 4;
			public const int NO_PRESENTATION = 5;
			public const int ZERO = 6;
			public const int NULL = 7;
			public const int OVERFLOW = 8;
		}

		//
		// Here we begin to define /sap/bw/gui/rsbol/vobj constants
		//

		//
		// ----- Sorting -----
		//

		public sealed class SortingDirection : java.lang.Object
		{
			public SortingDirection() : base() {}
			/// <summary>
			/// The sort direction codes; HIERARCHY here has the same letter "H" as
			/// SortingType.HIERARCHY.
			/// </summary>
			public const string DESC = "D";
			public const string ASC = "A";
			public const string HIERARCHY = "H";
		}

		public sealed class SortingType : java.lang.Object
		{
			public SortingType() : base() {}
			public const string KEY = "K";
			public const string TEXT = "T";
			/// <summary>
			/// VALUE uses "W", not "V".
			/// </summary>
			public const string VALUE = "W";
			public const string HIERARCHY = "H";
			public const string SELECTION_SPACE = "S";
			public const string SELECTION_STATE = "F";
		}

		//
		// ----- Selection -----
		//
		public sealed class ConditionOperator : java.lang.Object
		{
			public ConditionOperator() : base() {}
			/// <summary>
			/// Condition operators, including top and bottom ranking codes. Unlike
			/// SelectionOperator, there is no conversion method here and no pattern operators.
			/// </summary>
			public const string EQUAL = "EQ";
			public const string NOT_EQUAL = "NE";
			public const string GT = "GT";
			public const string GE = "GE";
			public const string LT = "LT";
			public const string LE = "LE";
			public const string BETWEEN = "BT";
			public const string NOT_BETWEEN = "NB";
			public const string TOP_COUNT = "TC";
			public const string TOP_SUM = "TS";
			public const string TOP_PERCENTAGE = "TP";
			public const string BOTTOM_COUNT = "BC";
			public const string BOTTOM_SUM = "BS";
			public const string BOTTOM_PERCENTAGE = "BP";
		}

		//
		// ----- SelectionSign -----
		//
		public sealed class SelectionSign : java.lang.Object
		{
			public SelectionSign() : base() {}
			/// <summary>
			/// The sign goes with a selection operator row, so a row holds a sign plus an operator
			/// plus low and high values.
			/// </summary>
			public const string INCLUDING = "I";
			public const string EXCLUDING = "E";
		}

		/**
		* RSBOL constant for SelectionOperator
		*
		* @since BW Release 3.5 Support Package 11
		*/
		public sealed class SelectionOperator : java.lang.Object
		{
			public SelectionOperator() : base() {}

			/// <summary>
			/// Two-letter codes that must match the backend exactly; convertToBics relies on these
			/// constants.
			/// </summary>
			public const string EQUAL = "EQ";
			public const string GT = "GT";
			public const string GE = "GE";
			public const string LT = "LT";
			public const string LE = "LE";
			public const string BETWEEN = "BT";
			public const string PATTERN = "CP";
			public const string NOT_PATTERN = "NP";
			public const string NOT_EQUAL = "NE";
			public const string NOT_BETWEEN = "NB";
			public const string COMPLEX_SELECTION = "CS";

			/// <summary>
			/// Maps a backend selection operator to a client range operator. Null yields UNDEFINED
			/// rather than an error, while any other code not listed throws. COMPLEX_SELECTION
			/// ("CS") is declared but has no branch, so passing it throws as well. The match is
			/// exact and case-sensitive, so "eq" is rejected.
			/// </summary>
			public static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator convertToBics(string @operator)
			{
				if (null == @operator)
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.UNDEFINED;
				}
				else if (true == EQUAL.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
				}
				else if (true == BETWEEN.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN;
				}
				else if (true == LT.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN;
				}
				else if (true == LE.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL;
				}
				else if (true == GT.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN;
				}
				else if (true == GE.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL;
				}
				else if (true == PATTERN.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN;
				}
				else if (true == NOT_EQUAL.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_EQUAL;
				}
				else if (true == NOT_BETWEEN.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN;
				}
				else if (true == NOT_PATTERN.Equals((object)@operator))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_CONTAINS_PATTERN;
				}
				else
				{
					// The exception carries the rejected operator as its only message argument,
					// keyed by "InvalidSelectionOperator", so the caller can see which code was
					// sent.
					dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
					throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidSelectionOperator", new object[] { @operator }));
				}
			}
		}

		/**
		* Representation of member sel. Alignment enum consants
		*
		* @since BW consulting release 3
		*
		*/
		public sealed class Alignment : java.lang.Object
		{
			public Alignment() : base() {}

			/// <summary>
			/// A single blank, in line with the FALSE flag; convertToBics does not map it.
			/// </summary>
			public const string DEFAULT = " ";
			/// <summary>
			/// TOP is "2" and BOTTOM is "1"; the numbering is the reverse of the order of the
			/// names.
			/// </summary>
			public const string TOP = "2";
			public const string BOTTOM = "1";

			/// <summary>
			/// Only "1" and "2" map to a client alignment. DEFAULT (" "), null and any other code
			/// return null, so callers must treat null as "no explicit alignment".
			/// </summary>
			public static dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment convertToBics(string alignment)
			{
				if (true == BOTTOM.Equals(alignment))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM;
				}
				else if (true == TOP.Equals(alignment))
				{
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP;
				}
				else
				{
					return null;
				}
			}

			/// <summary>
			/// Inverse of convertToBics for BOTTOM and TOP. Any other alignment, or null, returns
			/// null rather than DEFAULT, so the two methods round-trip only for those two values.
			/// </summary>
			public static string convertToRsbol(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment)
			{
				if (dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM == alignment)
				{
					return BOTTOM;
				}
				else if (dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP == alignment)
				{
					return TOP;
				}
				else
				{
					return null;
				}
			}
		}
		//
		// ----- Visibility -----
		//
		public sealed class Visibility : java.lang.Object
		{
			public Visibility() : base() {}

			/// <summary>
			/// Blank and "X" here line up with the FALSE and TRUE flags.
			/// </summary>
			public const string DEFAULT = " "; //DEFAULT_FILTER_PROPERTIES_INSIDE
			public const string VISIBLE = "X";
			public const string VISIBLE_FORCED = "F";
			public const string HIDDEN = "U"; //FILTER_PROPERTIES_INSIDE
			public const string CONDITIONAL = "C";
		}

		//
		// ----- Axis -----
		//
		public sealed class Axis : java.lang.Object
		{
			public Axis() : base() {}

			/// <summary>
			/// Columns are "X", rows are "Y", and the free axis is a single blank.
			/// </summary>
			public const string COLUMNS = "X";
			public const string ROWS = "Y";
			public const string FREE = " ";
			public const string FILTER = "F";
		}

		//
		// ----- DataProviderType -----
		//

		public sealed class DataProviderType : java.lang.Object
		{
			public DataProviderType() : base() {}

			public const string SELECTOR = "SELECTOR";

			public const string QUERY_VIEW = "QUERY_VIEW"; //$NON-NLS-1$
		}

		//
		// ----- Presentation -----
		//
		public sealed class Presentation : java.lang.Object
		{
			public Presentation() : base() {}
			/// <summary>
			/// Backend presentation codes 0 to 9. The convert method depends on these exact
			/// numbers.
			/// </summary>
			public const int KEY_INTERNAL = 0;
			public const int KEY_INTERNAL_NC = 1;
			public const int KEY_EXTERNAL = 2;
			public const int KEY_EXTERNAL_MIXED = 3;
			public const int KEY_EXTERNAL_NC = 4;
			public const int TEXT_DEFAULT = 5;
			public const int TEXT_SHORT = 6;
			public const int TEXT_MEDIUM = 7;
			public const int TEXT_LONG = 8;
			public const int DRAG_AND_RELATE_URL = 9;

			/// <summary>Conversion of presentation values.</summary>
			/// <param name="presentation"> BICS constant.</param>
			/// <returns> RSBOL constant     </returns>
			public static int convert(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
			{
				// Maps a client presentation to the backend integer code. Anything unmatched,
				// including null, falls back to KEY_INTERNAL (0), the same result KEY gives. TEXT
				// maps to TEXT_DEFAULT (5), not to one of the sized text codes.
				// DRAG_AND_RELATE_URL (9) is never produced.
				if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)
				{
					return TEXT_DEFAULT;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.LONG_TEXT)
				{
					return TEXT_LONG;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.MIDDLE_TEXT)
				{
					return TEXT_MEDIUM;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.SHORT_TEXT)
				{
					return TEXT_SHORT;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY)
				{
					return KEY_INTERNAL;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)
				{
					return KEY_EXTERNAL;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
				{
					return KEY_EXTERNAL_MIXED;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND)
				{
					return KEY_INTERNAL_NC;
				}
				else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND)
				{
					return KEY_EXTERNAL_NC;
				}
				else
				{
					return KEY_INTERNAL;
				}
			}
		}

		//
		// ----- RsbolValueType -----
		// from: /sap/bw/gui/rsbol/value
		//
		public sealed class RsbolValueType : java.lang.Object
		{
			public RsbolValueType() : base() {}
			/// <summary>
			/// Value types numbered from 1. HIGH_PRECESION keeps its spelling as referenced
			/// elsewhere.
			/// </summary>
			public const int NORMAL = 1;
			public const int FLOAT = 2;
			public const int PERCENT = 3;
			public const int HIGH_PRECESION = 4;
			public const int DATE = 5;
			public const int TIME = 6;
			public const int STRING = 7;
			public const int SID = 8;
		}

		//
		// ----- DrillState -----
		//

		public sealed class DrillState : java.lang.Object
		{
			public DrillState() : base() {}
			/// <summary>
			/// NONE (0) is defined, but convert never returns it.
			/// </summary>
			public const int NONE = 0;
			public const int LEAF = 1;
			public const int COLLAPSED = 2;
			public const int EXPANDED = 3;
			public const int DRILL_DOWN = 4;

			/// <summary>
			/// Maps a client hierarchy drill state to the backend integer. EXPANDED, COLLAPSED and
			/// DRILL_DOWN map one-to-one, and every other state, including null, becomes LEAF (1).
			/// NONE (0) is never returned.
			/// </summary>
			public static int convert(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState)
			{
				if (dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED == drillState)
				{
					return EXPANDED;
				}
				else if (dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED == drillState)
				{
					return COLLAPSED;
				}
				else if (dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.DRILL_DOWN == drillState)
				{
					return DRILL_DOWN;
				}
				else
				{
					return LEAF;
				}
			}
		}

		//
		// ----- Singleton Identification Service (SID) -----
		/// <summary>from:   /sap/bw/gui/rsbol/sid </summary>

		public sealed class Sid : java.lang.Object
		{
			public Sid() : base() {}

			//structures_d_1
			public const int STRUCTURE_1 = 2000000908;

			//structures_d_2
			public const int STRUCTURE_2 = 2000000907;

			//result_detail_d_query
			public const int RESULT_QUERY = 2000000599;
			//result_detail_d_list
			public const int RESULT_LIST = 2000000504;
			//result_detail_d_condition
			public const int RESULT_CONDITION = 2000000501;
			//result_detail_d_sub
			public const int RESULT_SUB = 2000000501;
			//result_detail_d_rest
			public const int RESULT_REST = 2000000502;
			//cart_unit_d_mixed_tab
			public const int CU_MIXED_TAB = 2000000308;

			//cart_unit_d_mixed_dim
			public const int CU_MIXED_DIM = 2000000309;

			//cart_unit_d_mixed_both
			public const int CU_MIXED_BOTH = -2000000007;

			//cart_unit_d_exot
			public const int CU_EXOT = 2000000306;

			//unit_d_exot
			public const int UNIT_EXOT = 2000000305;

			//unit_d_mixed
			public const int UNIT_MIXED = 2000000304;

			//currency_d_exot
			public const int CURR_EXOT = 2000000302;

			//currency_d_mixed
			public const int CURR_MIXED = 2000000301;

			//max
			public const int MAX = 2000000250;

			//unit_d_error
			public const int UNIT_ERROR = 1999999997;

			//currency_d_max
			public const int CURR_MAX = 999999999;

			//currency_d_error
			public const int CURR_ERROR = 999999997;

			//no_such_member
			public const int NOT_EXIST = 2000009000;

			//zero_structures_kid
			public const int ZERO_STRUCTURES_KID = 2000009000;
		}

		//
		// ----- FieldName -----
		//
		public sealed class FieldName : java.lang.Object
		{
			public FieldName() : base() {}
			/// <summary>
			/// An empty field name, unlike the other field names here, which are non-empty
			/// structure field identifiers.
			/// </summary>
			public const string TABLE_ROW = "";

			///
			/// SID-Tabelle
			///

			public const string ID = "ID";

			//- RRI
			public const string NAME = "NAME";

			//- RRI
			public const string TEXT = "TEXT";

			//- RRI
			public const string ACTIVE = "ACTIVE";

			//- RRI
			public const string PRESENTATION = "PRESENTATION";

			/*****************
			- Selection -
			*****************/
			public const string LOW = "LOW";
			public const string HIGH = "HIGH";

			/***********************
			- Property Exceptions -
			 **********************/
			public const string CHARACTERISTIC = "CHARACTERISTIC"; //$NON-NLS-1$

			public const string HIERARCHY = "HIERARCHY"; //$NON-NLS-1$

			/**********************
			- Property Containers -
			 **********************/
			public const string CHARACTERISTICS = "CHARACTERISTICS"; //$NON-NLS-1$

			public const string ATTRIBUTE = "ATTRIBUTE"; //$NON-NLS-1$

			public const string ATTRIBUTES = "ATTRIBUTES"; //$NON-NLS-1$


			public const string MEMBER_ACCESS_PRESENTATION = "MEMBER_ACCESS_PRESENTATION"; //$NON-NLS-1$
			public const string RESULT_SET_PRESENTATION = "RESULT_SET_PRESENTATION"; //$NON-NLS-1$

			public const string MEMBER_ACCESS_ATTRIBUTES = "MEMBER_ACCESS_ATTRIBUTES"; //$NON-NLS-1$
			public const string RESULT_SET_ATTRIBUTES = "RESULT_SET_ATTRIBUTES"; //$NON-NLS-1$


			// Selection space FieldNames
			public const string OPERATOR = "OPERATOR";
			public const string SIGN = "SIGN";
			public const string NO_MASTER_DATA = "NO_MASTER_DATA";

			// Hierarchy Related Fieldnames
			public const string META_DATA_BW_OBJECTS = "E_T_BW_OBJ";
		}

		//
		// /sap/bw/gui/rsbol/bics
		//

		public sealed class BicsProvFunction : java.lang.Object
		{
			public BicsProvFunction() : base() {}

			/// <summary>
			/// Exception names the remote function can raise; they are matched as exact strings.
			/// </summary>
			public const string RFC_EXCEPTION_INVALID_DP_HANDLE = "INVALID_DATA_PROVIDER_HANDLE";

			public const string RFC_EXCEPTION_INVALID_CHAR = "INVALID_CHARACTERISTIC";

			public const string RFC_EXCEPTION_INVALID_INPUT = "INVALID_INPUT";

			public const string RFC_ERROR_SYSTEM_FAILURE = "RFC_ERROR_SYSTEM_FAILURE";

			/// <summary>RFC name of open function (INFOPROVIDER) </summary>
			public const string OPEN = "BICS_PROV_OPEN";

			/// <summary>RFC name of bundle open function (INFOPROVIDER) </summary>
			public const string BUNDLE_OPEN = "BICS_PROV_MASS_OPEN";

			/// <summary>RFC name of bundle close function (INFOPROVIDER) </summary>
			public const string BUNDLE_CLOSE = "BICS_PROV_MASS_CLOSE";

			/// <summary>RFC name of bundle get initial state function (INFOPROVIDER) </summary>
			public const string BUNDLE_GET_INITIAL_STATE = "BICS_PROV_MASS_GET_INIT_STATE";

			/// <summary>RFC name of bundle set state function (INFOPROVIDER) </summary>
			public const string BUNDLE_SET_STATE = "BICS_PROV_MASS_SET_STATE";

			/// <summary>RFC name of get design time infoprovider info function (INFOPROVIDER)
			/// since bw 40 sp2, sap note 734584 </summary>
			public const string GET_DESIGN_TIME_INFO = "BICS_PROV_GET_DESIGN_TIME_INFO";

			/// <summary>RFC name of get_initial_state function (INFOPROVIDER) </summary>
			public const string GET_INITIAL_STATE = "BICS_PROV_GET_INITIAL_STATE";

			/// <summary>RFC name of get_sel_space function (INFOPROVIDER) </summary>
			public const string GET_SEL_SPACE = "BICS_PROV_GET_SEL_SPACE";

			/// <summary>RFC name of set_state function (INFOPROVIDER) </summary>
			public const string SET_STATE = "BICS_PROV_SET_STATE";

			/// <summary>RFC name of get_result_set function (INFOPROVIDER) </summary>
			public const string GET_RESULT_SET = "BICS_PROV_GET_RESULT_SET";

			/// <summary>RFC name of get_result_set_details (INFOPROVIDER) </summary>
			public const string GET_RESULT_SET_DETAILS = "BICS_PROV_GET_RESULTSET_DETAIL";

			/// <summary>RFC name of get_result_set_authorization function (INFOPROVIDER) </summary>
			public const string GET_RESULT_SET_AUTHORIZATION = "BICS_PROV_GET_AUTHORIZATION";

			/// <summary>RFC name of get_members function (INFOPROVIDER) </summary>
			public const string GET_MEMBERS = "BICS_PROV_GET_MEMBERS";

			/// <summary>RFC name of get_member_presentations function (INFOPROVIDER)  </summary>
			public const string GET_MEMBER_PRESENTATIONS = "BICS_PROV_GET_PRESENTATIONS";

			/// <summary>RFC name of get_member_access_properties function (INFOPROVIDER) </summary>
			public const string GET_MEMBER_ACCESS_PROPROPERTIES = "BICS_PROV_GET_MEMBER_ACC_PROP";

			/// <summary>RFC name of get cell value mask (INFOPROVIDER) </summary>
			public const string GET_DATA_CELL_MASK = "BICS_PROV_GET_DATA_CELL_MASK";

			/// <summary>RFC name of set new values function (INFOPROVIDER) </summary>
			public const string SET_NEW_VALUES = "BICS_PROV_SET_NEW_VALUES";

			/// <summary>RFC name of check new values function (INFOPROVIDER) </summary>
			public const string CHECK_NEW_VALUES = "BICS_PROV_CHECK_NEW_VALUES";

			/// <summary>RFC name of get_sid function (INFOPROVIDER) </summary>
			public const string GET_SID = "BICS_PROV_GET_SID";

			/// <summary>RFC name of get_data_cell_details function (INFOPROVIDER) </summary>
			public const string GET_DATA_CELL_DETAILS = "BICS_PROV_GET_DATACELL_DETAILS";

			/// <summary>RFC name of get_hierarchy function (INFOPROVIDER) this Hierarchy Export Service RFC has already been accessed by BICS, because a Characteristic's Hierarchy name is needed in BICS_PROV_GET_MEMBERS </summary>
			public const string GET_HIERARCHY = "BICS_PROV_GET_HIERARCHY";

			/// <summary>RFC name of get_hierarchies function (INFOPROVIDER) </summary>
			public const string GET_HIERARCHIES = "BICS_PROV_GET_HIERARCHIES";

			public const string GET_CHARACTERISTIC_MEMBER_VARIABLE_HIERARCHIES = "BICS_PROV_VAR_GET_HIERARCHIES";

			public const string GET_OBJECT_VARIABLE_VALUES = "BICS_PROV_VAR_OBJECT_VALUES";

			public const string SEND_PERSONALIZATION_COMMAND = "BICS_PROV_VAR_PERS_COMMAND";

			public const string SET_INPUT_ENABLED = "BICS_PROV_SET_INPUT_ENABLED";

			/// <summary>
			/// This is the only function name here without the BICS_PROV_ prefix.
			/// </summary>
			public const string GET_CURRENCY_TRANSLATION_META_DATA = "RSW_CUR_TRANSLATIONS_GET";

			public const string SET_HIERARCHY = "BICS_PROV_SET_HIERARCHY";

			public const string SET_HIERARCHY_STATE = "BICS_PROV_SET_HIERARCHY_STATE";

			public const string GET_EFFECTIVE_SELECT = "BICS_PROV_GET_EFFECTIVE_SELECT";

			/// <summary>
			/// CLOSE ends one data provider, while BUNDLE_CLOSE ends several at once.
			/// </summary>
			public const string CLOSE = "BICS_PROV_CLOSE";

			// --------------- Variables and Value Help ------------------

			/// <summary>RFC name of get_variable_definition function (INFOPROVIDER) </summary>
			public const string GET_VARIABLE_DEFINITION = "BICS_PROV_VAR_GET_VARIABLES";

			public const string GET_SPECIFIC_RRI_RECEIVERS = "BICS_PROV_GET_SPECIFIC_RRI_REC";

			public const string SET_HIERARCHY_FOR_VARIABLE = "BICS_PROV_VAR_SET_HIERARCHY";

			public const string SET_VARIABLE_STATE = "BICS_PROV_VAR_SET_VARIABLES";

			public const string SUBMIT_VARIABLES = "BICS_PROV_SUBMIT_VARIABLES";

			public const string CANCEL_VARIABLES = "BICS_PROV_CANCEL_VARIABLES";

			// ------------------ Open Hierarchy Service ------------------
			public const string GET_HIERARCHY_ROOTS = "BICS_PROV_GET_HRY_ROOTS";

			public const string GET_HIERARCHY_NODES = "BICS_PROV_GET_HRY_NODES";

			public const string GET_HIERARCHY_NODE_CHILDREN = "BICS_PROV_GET_HRY_NODECHILDREN";

			public const string GET_HIERARCHY_SEARCH = "BICS_PROV_GET_HRY_SEARCH";

			// -------------- Hierarchy Export Service ------------------

			public const string RRI = "BICS_PROV_RRI";

			// -------------- Query Definition Change ----------

			public const string ADD_STRUCTURE_MEMBER = "BICS_PROV_ADD_STRUCTURE_MEMBER";

			public const string REMOVE_STRUCTURE_MEMBER = "BICS_PROV_REM_STRUCTURE_MEMBER";

			public const string GET_EXIT_MEMBERS = "BICS_PROV_GET_EXIT_MEMBERS";

			public const string GET_EXIT_MEMBER_SELECTION = "BICS_PROV_GET_EXIT_MEMBER_SEL";

			// ----------- Query Definition Change (stateful) ---------

			public const string BUNDLE_ADD_STRUCTURE_MEMBERS = "BICS_PROV_MASS_ADD_STRU_MEMBER";

			public const string BUNDLE_REM_STRUCTURE_MEMBERS = "BICS_PROV_MASS_REM_STRU_MEMBER";

			// ---------- New Hierarchy Management Functions ----------

			public const string BICS_PROV_CREATE_HIERARCHY = "BICS_PROV_CREATE_HIERARCHY";

			public const string BICS_PROV_DELETE_HIERARCHY = "BICS_PROV_DELETE_HIERARCHY";

			public const string BICS_PROV_UPDATE_HIERARCHY = "BICS_PROV_UPDATE_HIERARCHY";

			public const string BICS_PROV_GET_HIER_DEF = "BICS_PROV_GET_HIER_DEF";

		}

		//
		// /sap/bw/gui/rsbol/bics - Design Time
		//

		public sealed class BicsDesignTimeFunction : java.lang.Object
		{
			public BicsDesignTimeFunction() : base() {}

			/// <summary>RFC name of get_query_definition function</summary>
			public const string GET_QUERY_DEFINITION = "BICS_DT_GET_QUERY_DEF";

			/// <summary>RFC name of get_cube_definition function</summary>
			public const string GET_CUBE_DEFINITION = "BICS_DT_GET_CUBE_DEF";

			/// <summary>RFC name of get_members function</summary>
			public const string GET_MEMBERS = "BICS_DT_GET_MEMBERS";

			/// <summary>RFC name of get_presentations function</summary>
			public const string GET_PRESENTATIONS = "BICS_DT_GET_PRESENTATIONS";

			/// <summary>RFC name of get_hierarchies function</summary>
			public const string GET_HIERARCHIES = "BICS_DT_GET_HIERARCHIES";

			/// <summary>RFC name of get_nodes function</summary>
			public const string GET_NODES = "BICS_DT_GET_NODES";

			/// <summary>RFC name of get_root_nodes function</summary>
			public const string GET_ROOT_NODES = "BICS_DT_GET_ROOT_NODES";

			/// <summary>RFC name of search_hierarchy_nodes function</summary>
			public const string SEARCH_HIERARCHY_NODES = "BICS_DT_SEARCH_HRY_NODES";

		}
	}

}
