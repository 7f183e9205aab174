/*
 * Declares typed string constants for design-time capabilities. DesignTimeCapability wraps a
 * string in the shared Constant base, and SortingCapability adds two predefined instances, SORTING
 * and RUNTIME_SORTING, which its static constructor builds once and read-only properties expose.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime
{
	/// <summary>
	/// Abstract, with only a no-argument constructor, so it is never instantiated directly; it
	/// serves as the enclosing scope for the nested capability types.
	/// </summary>
	public abstract class DesignTime : global::java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(10)]
		public DesignTime() : 
			base()
		{
		}

		/// <summary>
		/// The constructor is protected internal, so capabilities come only from subclasses or from
		/// this assembly, and each one carries the string it hands to Constant.
		/// </summary>
		[SourceFile("DesignTime.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class DesignTimeCapability : global::dramevel.ip.bi.@base.constants.Constant
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				159,
				167,
				103
			})]
			protected internal DesignTimeCapability(string constant) : base(constant)
			{
			}
		}

		/// <summary>
		/// Adds the sorting capabilities as fixed static instances; the protected internal
		/// constructor still lets a subclass or this assembly define more.
		/// </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[SourceFile("DesignTime.java")]
		public class SortingCapability : global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.DesignTimeCapability
		{
			/// <summary>
			/// Backing field for SORTING, assigned in the static constructor before any property
			/// read can return it.
			/// </summary>
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability sorting;

			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability runtimeSorting;

			public static global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability SORTING
			{
				[HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability.sorting;
				}
			}

			public static global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability RUNTIME_SORTING
			{
				[HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability.runtimeSorting;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				5,
				103
			})]
			protected internal SortingCapability(string constant) : base(constant)
			{
			}

			[LineNumberTable(new byte[]
			{
				159,
				184,
				239,
				69
			})]
			static SortingCapability()
			{
				// Each instance is built from a string equal to its property's name, so SORTING
				// returns the instance made from "SORTING" and RUNTIME_SORTING the one made from
				// "RUNTIME_SORTING".
				global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability.sorting = new global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability("SORTING");
				global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability.runtimeSorting = new global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.SortingCapability("RUNTIME_SORTING");
			}
		}
	}
}
