/*
 * Single-constant enum, written in the shape of a Java enum, that reports a selection with no
 * capabilities at all. The static constructor creates INSTANCE with ordinal 0 and the backing
 * array that values copies from; valueOf resolves a constant by name through java.lang.Enum. Every
 * query answers empty: the list methods return empty lists, supports returns false for any
 * capability, and asking for an attribute's own capabilities throws UnsupportedOperationException.
 * Callers can therefore treat "nothing is selectable" as a regular IProviderSelectionCapabilities
 * rather than a null.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAEmptySelectionCapabilities;>;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderSelectionCapabilities;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities" })]
	public sealed class INAEmptySelectionCapabilities : java.lang.Enum, IProviderSelectionCapabilities
	{
		internal static INAEmptySelectionCapabilities instance;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static INAEmptySelectionCapabilities[] valuesArray;
		
		[LineNumberTable(new byte[]
		{
			159, 157, 16
		})]
		static INAEmptySelectionCapabilities()
		{
			// The instance field must be assigned first, because the array initializer below reads
			// it through the INSTANCE property.
			INAEmptySelectionCapabilities.instance = new INAEmptySelectionCapabilities("INSTANCE", 0);
			// Holds the one constant; values hands out copies of it.
			INAEmptySelectionCapabilities.valuesArray = new INAEmptySelectionCapabilities[1]
			{
				INSTANCE
			};
		}
		
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INAEmptySelectionCapabilities[] values()
		{
			// A new array is filled on every call, so changes a caller makes to the returned array
			// never reach valuesArray.
			INAEmptySelectionCapabilities[] array = INAEmptySelectionCapabilities.valuesArray;
			int length;
			INAEmptySelectionCapabilities[] array2 = new INAEmptySelectionCapabilities[length = array.Length];
			int start = 0;
			System2.arraycopy(array, start, array2, 0, length);
			return array2;
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INAEmptySelectionCapabilities valueOf(string name)
		{
			// Matches the constant name, so "INSTANCE" returns the single constant;
			// java.lang.Enum.valueOf throws IllegalArgumentException for any other name.
			return (INAEmptySelectionCapabilities)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAEmptySelectionCapabilities).TypeHandle), name);
		}
		
		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private INAEmptySelectionCapabilities(string name, int ordinal) : base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}
		
		public static INAEmptySelectionCapabilities INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get
			{
				return INAEmptySelectionCapabilities.instance;
			}
		}
		
		[LineNumberTable(19)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute)
		{
			// Throws for every attribute, null included, since an empty selection has no
			// per-attribute capabilities to give.
			throw new UnsupportedOperationException();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAttribute;>;")]
		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getAttributesForSelection()
		{
			// Collections.emptyList is immutable, so callers cannot add attributes through this
			// result.
			return Collections.emptyList();
		}

		[LineNumberTable(29)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getSupportedLiteralPresentations()
		{
			return Collections.emptyList();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		[LineNumberTable(34)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getSupportedCapabilities()
		{
			return Collections.emptyList();
		}
		
		public bool supports(CapabilityBase capability)
		{
			// False for every capability, matching the empty getSupportedCapabilities list.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}
		
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			/// <summary>
			/// Mirrors the single Java constant as a .NET enum value.
			/// </summary>
			INSTANCE
		}
	}
}
