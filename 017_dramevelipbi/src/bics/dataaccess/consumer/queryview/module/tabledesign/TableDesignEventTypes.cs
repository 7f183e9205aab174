/*
 * Defines a small tree of table design event types rooted under the general state-changed event
 * type. The static constructor first creates the table design state-changed type as a child of
 * that root. It then creates the grid, formula, cell style and line extent types as children of
 * it, so all four are descendants of the table design type. Public read-only properties return the
 * static fields.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	public class TableDesignEventTypes : java.lang.Object
	{
		internal static dramevel.ip.bi.@base.@event.EventType gridChanged;
		internal static dramevel.ip.bi.@base.@event.EventType talbeDesignStateChanged;
		internal static dramevel.ip.bi.@base.@event.EventType cellStyleChange;
		internal static dramevel.ip.bi.@base.@event.EventType lineExtentChange;
		internal static dramevel.ip.bi.@base.@event.EventType formulaChange;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Final)]
		private static dramevel.ip.bi.@base.@event.EventType STATE_CHANGED;

		public static dramevel.ip.bi.@base.@event.EventType GRID_CHANGED
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return gridChanged;
			}
		}

		public static dramevel.ip.bi.@base.@event.EventType TALBE_DESIGN_STATE_CHANGED
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return talbeDesignStateChanged;
			}
		}

		public static dramevel.ip.bi.@base.@event.EventType CELL_STYLE_CHANGE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return cellStyleChange;
			}
		}

		public static dramevel.ip.bi.@base.@event.EventType LINE_EXTENT_CHANGE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return lineExtentChange;
			}
		}

		public static dramevel.ip.bi.@base.@event.EventType FORMULA_CHANGE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return formulaChange;
			}
		}

		[IKVM.Attributes.LineNumberTable(new byte[] {159, 150, 138, 148, 148, 148, 148})]
		static TableDesignEventTypes()
		{
			// Order matters: each later line reads TALBE_DESIGN_STATE_CHANGED, which is still null
			// until the line after this one has run.
			TableDesignEventTypes.STATE_CHANGED = dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED;
			TableDesignEventTypes.talbeDesignStateChanged = TableDesignEventTypes.STATE_CHANGED.createChild("tabledesign.TALBE_DESIGN_STATE_CHANGED");
			// Each of the four children is created from the property, which returns the field that
			// was just set.
			TableDesignEventTypes.gridChanged = TableDesignEventTypes.TALBE_DESIGN_STATE_CHANGED.createChild("tabledesign.GRID_CHANGED");
			TableDesignEventTypes.formulaChange = TableDesignEventTypes.TALBE_DESIGN_STATE_CHANGED.createChild("tabledesign.FORMULA_CHANGE_CHANGE");
			TableDesignEventTypes.cellStyleChange = TableDesignEventTypes.TALBE_DESIGN_STATE_CHANGED.createChild("tabledesign.CELL_STYLE_CHANGE");
			TableDesignEventTypes.lineExtentChange = TableDesignEventTypes.TALBE_DESIGN_STATE_CHANGED.createChild("tabledesign.LINE_EXTENT_CHANGE");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(5)]
		public TableDesignEventTypes()
		{
		}
	}
}
