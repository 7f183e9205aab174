/*
 * Defines a single-constant Java-style enum, INSTANCE, that acts as a fixed poly request object
 * for hierarchy level names. The static constructor creates the constant and the backing values
 * array, and the nested __Enum mirrors the same constant for .NET code. As a request object it
 * reports a fixed dimension id and one key presentation built on a related attribute id.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.impl.boc.obj;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyRequestObjectLevelsHierLevelName;>;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyRequestObject;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.request.base.IPolyRequestObject" })]
	public sealed class BoclyRequestObjectLevelsHierLevelName : java.lang.Enum, IPolyRequestObject
	{
		internal static BoclyRequestObjectLevelsHierLevelName instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BoclyRequestObjectLevelsHierLevelName[] enumValues;

		// The dimension id and attribute id differ only by the Key prefix; getDimensionId and
		// getPresentations return these same literals.
		private const string DIMENSION_ID = "$$HierarchyLevelName$$";

		private const string ATTRIBUTE_ID = "Key$$HierarchyLevelName$$";

		[LineNumberTable((ushort)11)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BoclyRequestObjectLevelsHierLevelName(string text0, int num)
		  : base(text0, num)
		{
			GC.KeepAlive(this);
		}

		// Has no body; calling it only forces the static constructor to run, and with it the
		// creation of the INSTANCE constant.
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ensureInitialized()
		{
		}

		[LineNumberTable(new byte[] { 159, 154, 223, 4 })]
		static BoclyRequestObjectLevelsHierLevelName()
		{
			instance = new BoclyRequestObjectLevelsHierLevelName("INSTANCE", 0);
			// enumValues holds every constant in ordinal order, here just one, and backs values().
			enumValues = new BoclyRequestObjectLevelsHierLevelName[1] { INSTANCE };
		}

		public static BoclyRequestObjectLevelsHierLevelName INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return instance;
			}
		}

		public string getDimensionId()
		{
			return "$$HierarchyLevelName$$";
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		[LineNumberTable(new byte[] { 159, 167, 112 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List getPresentations()
		{
			BocPresentation bocPresentation = new BocPresentation("Key$$HierarchyLevelName$$", PolyPresentationType.KEY);
			// Each call builds a new presentation, wrapped in an immutable one-element list.
			return java.util.Collections.singletonList(bocPresentation);
		}

		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BoclyRequestObjectLevelsHierLevelName[] values()
		{
			// Returns a copy so that callers cannot change the shared enumValues array.
			BoclyRequestObjectLevelsHierLevelName[] array = enumValues;
			BoclyRequestObjectLevelsHierLevelName[] array2 = array;
			int start = 0;
			int length;
			BoclyRequestObjectLevelsHierLevelName[] array3 = new BoclyRequestObjectLevelsHierLevelName[length = array2.Length];
			BoclyRequestObjectLevelsHierLevelName[] array4 = array3;
			System.Array.Copy(array, start, array3, 0, length);
			return array4;
		}

		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BoclyRequestObjectLevelsHierLevelName valueOf(string text)
		{
			// Looks up a constant by its exact name through java.lang.Enum; only INSTANCE matches,
			// and any other name makes that lookup throw IllegalArgumentException.
			return (BoclyRequestObjectLevelsHierLevelName)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(BoclyRequestObjectLevelsHierLevelName).TypeHandle), text);
        }

		[Serializable]
        [HideFromJava]
        public new enum __Enum
		{
			INSTANCE
		}
	}
}
