/*
 * Defines an enum with a single constant that stands for the hierarchy level as a request object.
 * getDimensionId always returns the fixed dimension id. getPresentations wraps one KEY
 * presentation whose id is the fixed attribute id. values and valueOf follow the usual enum
 * pattern over the enumValues array.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.impl.boc.obj;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.request.base.IPolyRequestObject" })]
	[ModifiersAttribute(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyRequestObjectLevelsHierLevel;>;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyRequestObject;")]
	public sealed class BoclyRequestObjectLevelsHierLevel
		: global::java.lang.Enum, IPolyRequestObject
	{
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}

		// This field must stay declared before enumValues. Static initializers run in text order,
		// and enumValues reads INSTANCE, which returns this field; reversing the two would put
		// null in the array.
		internal static BoclyRequestObjectLevelsHierLevel instance = new BoclyRequestObjectLevelsHierLevel("INSTANCE", 0);

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static readonly BoclyRequestObjectLevelsHierLevel[] enumValues = new BoclyRequestObjectLevelsHierLevel[]
		{
			BoclyRequestObjectLevelsHierLevel.INSTANCE
		};

		// getDimensionId and getPresentations repeat these texts as literals, so a change here
		// must be made there as well.
		private const string DIMENSION_ID = "$$HierarchyLevel$$";

		private const string ATTRIBUTE_ID = "Key$$HierarchyLevel$$";

		public static BoclyRequestObjectLevelsHierLevel INSTANCE
		{
			[HideFromJava]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return BoclyRequestObjectLevelsHierLevel.instance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(11)]
		private BoclyRequestObjectLevelsHierLevel(string @string, int num) : base(@string, num)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159, 154, 223, 4
		})]
		static BoclyRequestObjectLevelsHierLevel()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static BoclyRequestObjectLevelsHierLevel[] values()
		{
			// Returns a copy, so a caller that changes the returned array leaves enumValues
			// unchanged.
			BoclyRequestObjectLevelsHierLevel[] array = enumValues;
			BoclyRequestObjectLevelsHierLevel[] array2 = array;
			int length = array.Length;
			BoclyRequestObjectLevelsHierLevel[] array3;
			BoclyRequestObjectLevelsHierLevel[] result = array3 = new BoclyRequestObjectLevelsHierLevel[length];
			BoclyRequestObjectLevelsHierLevel[] array4 = array;
			int start = 0;
			System2.arraycopy(array4, start, array3, 0, length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static BoclyRequestObjectLevelsHierLevel valueOf(string name)
		{
			// Only "INSTANCE" matches. Enum.valueOf throws IllegalArgumentException for any other
			// name and NullPointerException for null.
			return (BoclyRequestObjectLevelsHierLevel)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(BoclyRequestObjectLevelsHierLevel).TypeHandle), name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 167, 112
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		
		public List getPresentations()
		{
			// A new single-element, unmodifiable list is built on each call.
			BocPresentation bocPresentation = new BocPresentation("Key$$HierarchyLevel$$", PolyPresentationType.KEY);
			return Collections.singletonList(bocPresentation);
		}

		
		public string getDimensionId()
		{
			return "$$HierarchyLevel$$";
		}
	}
}
