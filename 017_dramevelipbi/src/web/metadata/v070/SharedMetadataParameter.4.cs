namespace dramevel.ip.bi.web.metadata.v070
{
	using System;
	using pritatix;
	
	public partial class SharedMetadataParameter : pritatix.lang.Object
	{
		/// <summary>
		/// Each property here only returns a static field of this partial class, with no lazy setup
		/// or null check, so a caller sees whatever the field holds at the moment of the call.
		/// Every read returns the same reference, so callers can compare parameters by identity.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INPUT_CELL_STYLE
		{
			// HideFromJava keeps this getter out of the Java view of the type, so .NET callers use
			// the property while Java code reaches the value another way. Keep the attribute on
			// every getter so both views stay consistent.
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aok;
			}
		}

		/// <summary>
		/// The returned reference is shared by all callers. Changing any state it exposes affects
		/// every user of the catalogue.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter SORT_TARGET
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aol;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter TUPLE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aom;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter TUPLE_INDEX
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aon;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter TUPLE_ELEMENT_INDEX
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aoo;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INPUT_CELL_ID
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aop;
			}
		}

		/// <summary>
		/// The legend settings LEGEND_POSITION, LEGEND_ONLY and LEGEND_TYPE are separate
		/// parameters. Setting one does not imply a value for the others.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter LEGEND_POSITION
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aoq;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter DATATABLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aor;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter LEGEND_ONLY
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aos;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter LEGEND_TYPE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aot;
			}
		}

		/// <summary>
		/// Axis titles come in primary and secondary pairs for both the category axis and the value
		/// axis. Keep the four properties in step when adding or renaming one.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter TITLE_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aou;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter TITLE_SEC_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aov;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter TITLE_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aow;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter TITLE_SEC_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aox;
			}
		}

		/// <summary>
		/// CONT_AXIS_DESC and OVERRIDE_AXIS_DESC are two distinct parameters, as are
		/// CONT_AXIS_LABEL and OVERRIDE_AXIS_LABEL further down. Each returns its own field.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter CONT_AXIS_DESC
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aoy;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter OVERRIDE_AXIS_DESC
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aoz;
			}
		}

		/// <summary>
		/// The unit parameters mirror the axis title pairs: primary and secondary, for both value
		/// and category axes.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter UNIT_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apa;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter UNIT_SEC_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apb;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter UNIT_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apc;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter UNIT_SEC_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apd;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter CONT_AXIS_LABEL
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return ape;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter OVERRIDE_AXIS_LABEL
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apf;
			}
		}

		/// <summary>
		/// FILTERING_ENABLED is a parameter of its own and is not derived from the navigation or
		/// filter visibility settings below.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter FILTERING_ENABLED
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apg;
			}
		}

		/// <summary>
		/// The navigation block parameters follow. Their values come from the backing fields alone;
		/// nothing here filters or orders them.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter NAVIGATION_BLOCK_CONTENT
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aph;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter CHARACTERISTIC_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apj;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter HIERARCHY_INFORMATION_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apk;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter NAV_CHARACTERISTIC_SEL
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apl;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter NAV_FREE_CHAR_SORTING
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apm;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter CHARACTERISTIC_SET
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apn;
			}
		}

		/// <summary>
		/// Row, column and free characteristics each have their own include parameter. A
		/// combination of them has to be read as three separate lookups.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INCLUDE_ROW_CHARS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apo;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INCLUDE_COLUMN_CHARS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apq;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INCLUDE_FREE_CHARS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apr;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter AXES_SELECTIONS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aps;
			}
		}

		/// <summary>
		/// INITIAL_CHARACTERISTIC_SET is a different parameter from CHARACTERISTIC_SET above. Do
		/// not substitute one for the other.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INITIAL_CHARACTERISTIC_SET
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apt;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INITIAL_ONLY_FILTERED
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apu;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter SORTED_ALPHABETICALLY
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apv;
			}
		}

		/// <summary>
		/// Each part of the information display has its own visibility parameter: general
		/// information, headers, static filters, dynamic filters and variables.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter GENERAL_INFORMATION_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apw;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter HEADERS_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apx;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter STATIC_FILTERS_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apy;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter DYNAMIC_FILTERS_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return apz;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter VARIABLES_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqa;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter GENERIC_TEXT_ELEMENT
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqb;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter STATIC_CHARACTERISTIC_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqc;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INFORMATION_TYPE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqd;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter INFORMATION_ELEMENT_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqe;
			}
		}

		/// <summary>
		/// GROUP_DESIGN and FANCY_GROUP_DESIGN return different fields. The FGD_ properties between
		/// them are separate parameters as well.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter GROUP_DESIGN
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqf;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter FGD_ROUND_BORDERS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqg;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter FGD_BACKGROUND_MIAMI
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqh;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter FANCY_GROUP_DESIGN
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqi;
			}
		}

		/// <summary>
		/// PADDING and the caption and toolbar settings that follow describe group layout. Each
		/// returns its own field.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter PADDING
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqj;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter CAPTION_TYPE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqk;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter WITH_CAPTION
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aql;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter WITH_TOOLBAR
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqm;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter CMS_CMD
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqn;
			}
		}

		/// <summary>
		/// STARTUP_APP and STARTUP_APP_LIST are separate parameters. Reading one tells nothing
		/// about the other.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter STARTUP_APP
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqo;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter STARTUP_APP_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqp;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter DESKTOP_MODE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqq;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter PAGE_MODE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqr;
			}
		}

		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter ITEM_FOCUS_AREA
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqs;
			}
		}

		/// <summary>
		/// APPLY_CHANGES is read like every other parameter here. The getter only returns the
		/// stored reference and applies nothing itself.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.v070.IMetadataParameter APPLY_CHANGES
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return aqt;
			}
		}
	}
}
