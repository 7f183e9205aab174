/*
 * Exposes a fixed set of IMetadataParameter values as read-only static properties of
 * SharedMetadataParameter, and each getter returns one static field of the class. The properties
 * here cover chart axis titles, units and labels, legend settings, tuple and input-cell
 * addressing, characteristic and navigation lists, visibility switches, group design and startup
 * and page modes. Names pair with fields in declaration order, from _parameter460 for
 * INPUT_CELL_STYLE up to _parameter519 for APPLY_CHANGES, so sixty properties map one-to-one onto
 * sixty consecutive fields. No getter creates, caches or checks anything, so callers get whatever
 * reference the field holds when it is read.
 */
namespace dramevel.ip.bi.web.metadata.v070
{
	using System;
	using java;
	
	public partial class SharedMetadataParameter : java.lang.Object
	{
		/// <summary>
		/// The getter hands back _parameter460 as it stands. Repeated reads give the same reference
		/// as long as the field is not reassigned, so callers may compare parameters by reference
		/// under that condition.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter INPUT_CELL_STYLE
		{
			// IKVM's HideFromJava attribute keeps this getter out of the class as Java code sees
			// it, while .NET callers still reach it through the property. Every getter in this
			// file carries the same attribute, so a property added beside them would match only if
			// it carried it too.
			[IKVM.Attributes.HideFromJava()]
			get
			{
				// There is no null check here: if the field is still null when it is read, the
				// property returns null rather than throwing.
				return _parameter460;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter SORT_TARGET
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter461;
			}
		}

		/// <summary>
		/// TUPLE_AXIS, TUPLE_INDEX and TUPLE_ELEMENT_INDEX read three distinct fields, 462, 463 and
		/// 464, so each name is its own lookup and not part of one combined parameter.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter TUPLE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter462;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter TUPLE_INDEX
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter463;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter TUPLE_ELEMENT_INDEX
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter464;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter INPUT_CELL_ID
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter465;
			}
		}

		/// <summary>
		/// LEGEND_POSITION, LEGEND_ONLY and LEGEND_TYPE are not adjacent. They read 466, 468 and
		/// 469, with DATATABLE at 467 between them, so legend fields cannot be found by counting
		/// from one legend name.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter LEGEND_POSITION
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter466;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter DATATABLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter467;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter LEGEND_ONLY
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter468;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter LEGEND_TYPE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter469;
			}
		}

		/// <summary>
		/// Axis titles come in primary and secondary pairs: category at 470 and 471, value at 472
		/// and 473. The unit properties at 476 to 479 list value before category, the reverse
		/// order, so a field number cannot be worked out from the title pattern.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter TITLE_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter470;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter TITLE_SEC_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter471;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter TITLE_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter472;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter TITLE_SEC_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter473;
			}
		}

		/// <summary>
		/// CONT_AXIS_DESC and OVERRIDE_AXIS_DESC at 474 and 475 have the same shape as
		/// CONT_AXIS_LABEL and OVERRIDE_AXIS_LABEL at 480 and 481. They read different fields, six
		/// numbers apart.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter CONT_AXIS_DESC
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter474;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter OVERRIDE_AXIS_DESC
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter475;
			}
		}

		/// <summary>
		/// UNIT_VALUE_AXIS reads 476 and UNIT_SEC_VALUE_AXIS reads 477. The category units follow
		/// at 478 and 479.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter UNIT_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter476;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter UNIT_SEC_VALUE_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter477;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter UNIT_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter478;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter UNIT_SEC_CATEGORY_AXIS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter479;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter CONT_AXIS_LABEL
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter480;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter OVERRIDE_AXIS_LABEL
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter481;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter FILTERING_ENABLED
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter482;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter NAVIGATION_BLOCK_CONTENT
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter483;
			}
		}

		/// <summary>
		/// CHARACTERISTIC_LIST at 484, CHARACTERISTIC_SET at 488, INITIAL_CHARACTERISTIC_SET at 493
		/// and STATIC_CHARACTERISTIC_LIST at 502 are four different fields despite their similar
		/// names. All share the IMetadataParameter type, so choosing the wrong property compiles
		/// without complaint and yields another parameter.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter CHARACTERISTIC_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter484;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter HIERARCHY_INFORMATION_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter485;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter NAV_CHARACTERISTIC_SEL
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter486;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter NAV_FREE_CHAR_SORTING
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter487;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter CHARACTERISTIC_SET
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter488;
			}
		}

		/// <summary>
		/// INCLUDE_ROW_CHARS, INCLUDE_COLUMN_CHARS and INCLUDE_FREE_CHARS read 489, 490 and 491, in
		/// the same row, column and free order as their names.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter INCLUDE_ROW_CHARS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter489;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter INCLUDE_COLUMN_CHARS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter490;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter INCLUDE_FREE_CHARS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter491;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter AXES_SELECTIONS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter492;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter INITIAL_CHARACTERISTIC_SET
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter493;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter INITIAL_ONLY_FILTERED
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter494;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter SORTED_ALPHABETICALLY
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter495;
			}
		}

		/// <summary>
		/// The five visibility properties, from GENERAL_INFORMATION_VISIBLE to VARIABLES_VISIBLE,
		/// take the unbroken run 496 through 500 in declaration order.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter GENERAL_INFORMATION_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter496;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter HEADERS_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter497;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter STATIC_FILTERS_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter498;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter DYNAMIC_FILTERS_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter499;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter VARIABLES_VISIBLE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter500;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter GENERIC_TEXT_ELEMENT
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter501;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter STATIC_CHARACTERISTIC_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter502;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter INFORMATION_TYPE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter503;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter INFORMATION_ELEMENT_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter504;
			}
		}

		/// <summary>
		/// GROUP_DESIGN at 505 and FANCY_GROUP_DESIGN at 508 are separate fields. FGD_ROUND_BORDERS
		/// and FGD_BACKGROUND_MIAMI sit between them at 506 and 507.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter GROUP_DESIGN
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter505;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter FGD_ROUND_BORDERS
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter506;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter FGD_BACKGROUND_MIAMI
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter507;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter FANCY_GROUP_DESIGN
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter508;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter PADDING
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter509;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter CAPTION_TYPE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter510;
			}
		}

		/// <summary>
		/// WITH_CAPTION at 511 and WITH_TOOLBAR at 512 follow CAPTION_TYPE at 510 as independent
		/// fields. Reading one does not read or change another.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter WITH_CAPTION
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter511;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter WITH_TOOLBAR
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter512;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter CMS_CMD
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter513;
			}
		}

		/// <summary>
		/// STARTUP_APP at 514 and STARTUP_APP_LIST at 515 are separate fields, and neither getter
		/// derives its value from the other.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter STARTUP_APP
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter514;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter STARTUP_APP_LIST
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter515;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter DESKTOP_MODE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter516;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter PAGE_MODE
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter517;
			}
		}

		public static dramevel.ip.bi.web.metadata.IMetadataParameter ITEM_FOCUS_AREA
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter518;
			}
		}

		/// <summary>
		/// APPLY_CHANGES reads _parameter519, the last field in the run. Counting from 460 gives
		/// 519 − 460 + 1 = 60 properties, one per field, with no gaps or repeats.
		/// </summary>
		public static dramevel.ip.bi.web.metadata.IMetadataParameter APPLY_CHANGES
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return _parameter519;
			}
		}
	}
}
