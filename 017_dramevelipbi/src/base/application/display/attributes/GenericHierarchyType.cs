/*
 * Models hierarchy kinds as a fixed set of instances, each holding a display name and an optional
 * parent kind. The static constructor builds them parents first, and isTypeOf walks the parent
 * chain, so a drill or expand kind also counts as a plain axis hierarchy. Instances are compared
 * by reference, and the private constructor keeps the set closed to the six values built here.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public class GenericHierarchyType : java.lang.Object
	{
		internal static GenericHierarchyType s_none;

		[LineNumberTable(new byte[]
		{
			159,
			162,
			240,
			69,
			240,
			69,
			240,
			69,
			244,
			70,
			244,
			69
		})]
		static GenericHierarchyType()
		{
			// Parents must be created before their children, since each child stores its parent
			// reference when it is built; a child created first would hold a null parent and lose
			// its ancestry.
			GenericHierarchyType.s_none = new GenericHierarchyType("NONE", null);
			GenericHierarchyType.s_characteristicHierarchy = new GenericHierarchyType("CHARACTERISTIC_HIERARCHY", null);
			GenericHierarchyType.s_axisHierarchy = new GenericHierarchyType("AXIS_HIERARCHY", null);
			GenericHierarchyType.s_axisHierarchyDrill = new GenericHierarchyType("AXIS_HIERARCHY_DRILL", GenericHierarchyType.s_axisHierarchy);
			// This kind's parent is the drill kind, so its chain runs drill-no-default, then
			// drill, then axis hierarchy.
			GenericHierarchyType.s_axisHierarchyDrillNoDefault = new GenericHierarchyType("AXIS_HIERARCHY_DRILL", GenericHierarchyType.s_axisHierarchyDrill);
			GenericHierarchyType.s_axisHierarchyExpand = new GenericHierarchyType("AXIS_HIERARCHY_EXPAND", GenericHierarchyType.s_axisHierarchy);
		}

		internal static GenericHierarchyType s_axisHierarchy;

		internal static GenericHierarchyType s_characteristicHierarchy;

		internal static GenericHierarchyType s_axisHierarchyExpand;

		internal static GenericHierarchyType s_axisHierarchyDrill;

		internal static GenericHierarchyType s_axisHierarchyDrillNoDefault;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void fod()
		{
		}

		public static GenericHierarchyType NONE
		{
			[HideFromJava]
			get
			{
				return GenericHierarchyType.s_none;
			}
		}

		public static GenericHierarchyType AXIS_HIERARCHY
		{
			[HideFromJava]
			get
			{
				return GenericHierarchyType.s_axisHierarchy;
			}
		}

		public static GenericHierarchyType CHARACTERISTIC_HIERARCHY
		{
			[HideFromJava]
			get
			{
				return GenericHierarchyType.s_characteristicHierarchy;
			}
		}

		public static GenericHierarchyType AXIS_HIERARCHY_EXPAND
		{
			[HideFromJava]
			get
			{
				return GenericHierarchyType.s_axisHierarchyExpand;
			}
		}

		public static GenericHierarchyType AXIS_HIERARCHY_DRILL
		{
			[HideFromJava]
			get
			{
				return GenericHierarchyType.s_axisHierarchyDrill;
			}
		}

		public static GenericHierarchyType AXIS_HIERARCHY_DRILL_NO_DEFAULT
		{
			[HideFromJava]
			get
			{
				return GenericHierarchyType.s_axisHierarchyDrillNoDefault;
			}
		}

		[LineNumberTable(new byte[]
		{
			4,
			104,
			103,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private GenericHierarchyType(string constant, GenericHierarchyType parent)
		{
			this.m_constant = constant;
			this.m_parent = parent;
		}

		[LineNumberTable(new byte[]
		{
			26,
			103,
			98,
			107,
			143
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isTypeOf(GenericHierarchyType type)
		{
			// Succeeds when the argument is this instance or any ancestor. Example:
			// AXIS_HIERARCHY_DRILL_NO_DEFAULT.isTypeOf(AXIS_HIERARCHY) checks itself, then drill,
			// then axis, and returns true. AXIS_HIERARCHY.isTypeOf(AXIS_HIERARCHY_DRILL) is false
			// because the check only goes upward. A null argument never matches.
			return type == this || (this.m_parent != null && this.m_parent.isTypeOf(type));
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Returns the name passed at construction, not a generated description.
			return this.m_constant;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_constant;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private GenericHierarchyType m_parent;
	}
}
