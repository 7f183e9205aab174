/*
 * Java-style enum with the single constant INSTANCE, describing the hierarchy level caption as a
 * poly request object. It reports a fixed dimension id and one KEY presentation built on a fixed
 * attribute id. values and valueOf give the usual enum lookups over this one constant.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyRequestObjectLevelsHierLevelCaption;>;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyRequestObject;")]
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.api.request.base.IPolyRequestObject"
	})]
	public sealed class BoclyRequestObjectLevelsHierLevelCaption : global::java.lang.Enum, dramevel.ip.bi.bics.poly.api.request.@base.IPolyRequestObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void fileFormatVersion()
		{
		}

		public static BoclyRequestObjectLevelsHierLevelCaption INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return singleton;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)11)]
		private BoclyRequestObjectLevelsHierLevelCaption(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		// INSTANCE reads singleton, so singleton has to be assigned before allValues is built.
		// Otherwise the array would hold null.
		[LineNumberTable(new byte[] {
			159, 154, 223, 4
		})]
		static BoclyRequestObjectLevelsHierLevelCaption()
		{
			singleton = new BoclyRequestObjectLevelsHierLevelCaption("INSTANCE", 0);
			allValues = new BoclyRequestObjectLevelsHierLevelCaption[] {
				INSTANCE
			};
		}

		private const string DIMENSION_ID = "$$HierarchyLevelCaption$$";

		public string getDimensionId()
		{
			return "$$HierarchyLevelCaption$$";
		}

		private const string ATTRIBUTE_ID = "Key$$HierarchyLevelCaption$$";

		// Builds a new presentation on every call and returns it in a one-element list, which
		// callers cannot modify.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 167, 112
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		public global::java.util.List getPresentations()
		{
			dramevel.ip.bi.bics.poly.impl.boc.obj.BocPresentation bocPresentation = new dramevel.ip.bi.bics.poly.impl.boc.obj.BocPresentation("Key$$HierarchyLevelCaption$$", dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY);
			return global::java.util.Collections.singletonList(bocPresentation);
		}

		// Returns a copy, so callers cannot change the shared allValues array.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		public static BoclyRequestObjectLevelsHierLevelCaption[] values()
		{
			BoclyRequestObjectLevelsHierLevelCaption[] array = allValues;
			BoclyRequestObjectLevelsHierLevelCaption[] array2 = array;
			int offset = 0;
			int length;
			BoclyRequestObjectLevelsHierLevelCaption[] array3 = new BoclyRequestObjectLevelsHierLevelCaption[length = array2.Length];
			BoclyRequestObjectLevelsHierLevelCaption[] array4 = array3;
			global::java.lang.System2.arraycopy(array, offset, array3, 0, length);
			return array4;
		}

		// Looks the name up among this enum's constants. "INSTANCE" is the only name that matches.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		public static BoclyRequestObjectLevelsHierLevelCaption valueOf(string name)
		{
			return (BoclyRequestObjectLevelsHierLevelCaption)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(BoclyRequestObjectLevelsHierLevelCaption).TypeHandle), name);
		}

		internal static BoclyRequestObjectLevelsHierLevelCaption singleton;

		[Modifiers(Modifiers.Synthetic | Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static BoclyRequestObjectLevelsHierLevelCaption[] allValues;

		// Mirrors the single constant as a plain .NET enum.
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE,
		}
	}
}
