/*
 * Defines four unit kinds as a Java-style enum: the static constructor creates PERCENT, FREE_FORM,
 * MIXED and NONE once, and values(), valueOf and the properties all return those same shared
 * instances.
 */
namespace dramevel.ip.bi.bics.poly.api.types
{
	using System;
	using System.Runtime.CompilerServices;
	
	public sealed class PolyUnitType : java.lang.Enum
	{
		internal static PolyUnitType none;
		internal static PolyUnitType freeForm;
		internal static PolyUnitType percent;
		internal static PolyUnitType mixed;
		private static PolyUnitType[] enumValues;
		
		#pragma warning disable 109
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitKVM()
		{
		}
		#pragma warning restore 109

		private PolyUnitType(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		static PolyUnitType()
		{
			// Ordinals follow this creation order rather than the field order, so PERCENT is 0 and
			// NONE is 3.
			percent = new PolyUnitType("PERCENT", 0);
			freeForm = new PolyUnitType("FREE_FORM", 1);
			mixed = new PolyUnitType("MIXED", 2);
			none = new PolyUnitType("NONE", 3);
			enumValues = new PolyUnitType[] { percent, freeForm, mixed, none };
		}

		public static PolyUnitType[] values()
		{
			// Returns a clone, so callers can reorder or overwrite the array without changing the
			// shared enumValues.
			return (PolyUnitType[])enumValues.Clone();
		}

		public static PolyUnitType valueOf(string s)
		{
			// Looks the name up through the base Enum lookup for this class, so s must exactly
			// match a constant name such as "FREE_FORM".
			return (PolyUnitType)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyUnitType).TypeHandle), s);
		}

		public static PolyUnitType PERCENT
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return percent;
			}
		}

		public static PolyUnitType FREE_FORM
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return freeForm;
			}
		}

		public static PolyUnitType MIXED
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return mixed;
			}
		}

		public static PolyUnitType NONE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return none;
			}
		}

		[System.Serializable]
		[IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			 PERCENT,
			 FREE_FORM,
			 MIXED,
			 NONE
		}
	}
}
