/*
 * Describes the settings of a CSV export: target directory, file name, display mode, export mode
 * and a free custom parameter string, each with a setter and a getter. The two nested types follow
 * the Java enum pattern on java.lang.Enum. A static constructor creates each constant once with
 * its name and ordinal, and properties expose the constants. values() returns a copy of the
 * constant array, and valueOf looks a constant up by name. Each nested __Enum lists the same
 * constants in ordinal order.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	public interface ICSVExportConfiguration
	{
		void setDirectory(string s);

		string getDirectory();

		void setFileName(string s);

		string getFileName();

		ICSVExportConfiguration.DisplayMode getDisplayMode();

		void setDisplayMode(ICSVExportConfiguration.DisplayMode displayMode);

		void setExportMode(ICSVExportConfiguration.ExportMode exportMode);

		ICSVExportConfiguration.ExportMode getExportMode();

		/// <summary>
		/// The custom parameter is a plain string. ExportMode.CustomParameter matches it by name
		/// only, and the interface enforces no tie between the two.
		/// </summary>
		void setCustomParameter(string s);

		string getCustomParameter();

		[InnerClass(null, Modifiers.Final | Modifiers.Enum | Modifiers.Static | Modifiers.Public)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/export/ICSVExportConfiguration$ExportMode;>;")]
		[SourceFile("ICSVExportConfiguration.java")]
		[Modifiers(Modifiers.Final | Modifiers.Enum | Modifiers.Super | Modifiers.Public)]
		public sealed class ExportMode : java.lang.Enum
		{
			/// <summary>
			/// Creates the three constants with ordinals 0, 1 and 2, then builds allValues from the
			/// public properties. The properties read the fields just assigned, so the fields must
			/// be set before the array is built, or the array would hold nulls.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				159, 161, 107, 101, 107, 101, 107, 229, 
				58
			})]
			static ExportMode()
			{
				ICSVExportConfiguration.ExportMode.cube = new ICSVExportConfiguration.ExportMode("Cube", 0);
				ICSVExportConfiguration.ExportMode.queryView = new ICSVExportConfiguration.ExportMode("QueryView", 1);
				ICSVExportConfiguration.ExportMode.customParameter = new ICSVExportConfiguration.ExportMode("CustomParameter", 2);
				ICSVExportConfiguration.ExportMode.allValues = new ICSVExportConfiguration.ExportMode[]
				{
					ICSVExportConfiguration.ExportMode.Cube,
					ICSVExportConfiguration.ExportMode.QueryView,
					ICSVExportConfiguration.ExportMode.CustomParameter
				};
			}

			public static ICSVExportConfiguration.ExportMode QueryView
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return ICSVExportConfiguration.ExportMode.queryView;
				}
			}

			/// <summary>
			/// Private, so the three static instances are the only ExportMode objects; the name and
			/// ordinal are passed on to java.lang.Enum.
			/// </summary>
			[LineNumberTable((ushort)18)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private ExportMode(string a, int b) : base(a, b)
			{
				GC.KeepAlive(this);
			}

			public static ICSVExportConfiguration.ExportMode Cube
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return ICSVExportConfiguration.ExportMode.cube;
				}
			}

			public static ICSVExportConfiguration.ExportMode CustomParameter
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return ICSVExportConfiguration.ExportMode.customParameter;
				}
			}

			/// <summary>
			/// Backing fields for the public properties, assigned once in the static constructor.
			/// </summary>
			internal static ICSVExportConfiguration.ExportMode queryView;

			internal static ICSVExportConfiguration.ExportMode cube;

			internal static ICSVExportConfiguration.ExportMode customParameter;

			/// <summary>
			/// Holds the constants in ordinal order and is never handed out directly.
			/// </summary>
			[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private | Modifiers.Static)]
			private static ICSVExportConfiguration.ExportMode[] allValues;

			/// <summary>
			/// Copies allValues, so callers can change the returned array without altering the
			/// constant list. Each call allocates a new three-element array.
			/// </summary>
			[LineNumberTable((ushort)1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ICSVExportConfiguration.ExportMode[] values()
			{
				ICSVExportConfiguration.ExportMode[] original = ICSVExportConfiguration.ExportMode.allValues;
				ICSVExportConfiguration.ExportMode[] copy = new ICSVExportConfiguration.ExportMode[original.Length];
				java.lang.System2.arraycopy(original, 0, copy, 0, original.Length);
				return copy;
			}

			/// <summary>
			/// Delegates to java.lang.Enum.valueOf with this type's class. The string must match a
			/// constant name exactly, so "QueryView" yields QueryView, while an unknown name throws
			/// IllegalArgumentException as in Java.
			/// </summary>
			[LineNumberTable((ushort)1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ICSVExportConfiguration.ExportMode valueOf(string s)
			{
				return (ICSVExportConfiguration.ExportMode)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICSVExportConfiguration.ExportMode).TypeHandle), s);
			}

			/// <summary>
			/// Same members in the same order as the ordinals: Cube 0, QueryView 1, CustomParameter
			/// 2.
			/// </summary>
			[HideFromJava]
			[Serializable]
			public enum __Enum
			{
				Cube,
				QueryView,
				CustomParameter
			}
		}

		[InnerClass(null, Modifiers.Final | Modifiers.Enum | Modifiers.Static | Modifiers.Public)]
		[SourceFile("ICSVExportConfiguration.java")]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/export/ICSVExportConfiguration$DisplayMode;>;")]
		[Modifiers(Modifiers.Final | Modifiers.Enum | Modifiers.Super | Modifiers.Public)]
		public sealed class DisplayMode : java.lang.Enum
		{
			/// <summary>
			/// Creates four constants with ordinals 0 to 3 in the order All, Key, KeyText,
			/// ResultSet; allValues follows the same order. As with ExportMode, the fields must be
			/// assigned before the array reads them through the properties.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				159, 177, 107, 101, 107, 101, 107, 101, 
				107, 229, 56
			})]
			static DisplayMode()
			{
				ICSVExportConfiguration.DisplayMode.all = new ICSVExportConfiguration.DisplayMode("All", 0);
				ICSVExportConfiguration.DisplayMode.key = new ICSVExportConfiguration.DisplayMode("Key", 1);
				ICSVExportConfiguration.DisplayMode.keyText = new ICSVExportConfiguration.DisplayMode("KeyText", 2);
				ICSVExportConfiguration.DisplayMode.resultSet = new ICSVExportConfiguration.DisplayMode("ResultSet", 3);
				ICSVExportConfiguration.DisplayMode.allValues = new ICSVExportConfiguration.DisplayMode[]
				{
					ICSVExportConfiguration.DisplayMode.All,
					ICSVExportConfiguration.DisplayMode.Key,
					ICSVExportConfiguration.DisplayMode.KeyText,
					ICSVExportConfiguration.DisplayMode.ResultSet
				};
			}

			public static ICSVExportConfiguration.DisplayMode ResultSet
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return ICSVExportConfiguration.DisplayMode.resultSet;
				}
			}

			/// <summary>
			/// Private, so the four static instances are the only DisplayMode objects.
			/// </summary>
			[LineNumberTable((ushort)34)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private DisplayMode(string a, int b) : base(a, b)
			{
				GC.KeepAlive(this);
			}

			public static ICSVExportConfiguration.DisplayMode All
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return ICSVExportConfiguration.DisplayMode.all;
				}
			}

			public static ICSVExportConfiguration.DisplayMode Key
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return ICSVExportConfiguration.DisplayMode.key;
				}
			}

			public static ICSVExportConfiguration.DisplayMode KeyText
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return ICSVExportConfiguration.DisplayMode.keyText;
				}
			}

			/// <summary>
			/// Backing fields for the properties, set only in the static constructor.
			/// </summary>
			internal static ICSVExportConfiguration.DisplayMode resultSet;

			internal static ICSVExportConfiguration.DisplayMode all;

			internal static ICSVExportConfiguration.DisplayMode key;

			internal static ICSVExportConfiguration.DisplayMode keyText;

			[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private | Modifiers.Static)]
			private static ICSVExportConfiguration.DisplayMode[] allValues;

			/// <summary>
			/// Returns a fresh four-element copy, so changes to the result never reach allValues.
			/// </summary>
			[LineNumberTable((ushort)1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ICSVExportConfiguration.DisplayMode[] values()
			{
				ICSVExportConfiguration.DisplayMode[] original = ICSVExportConfiguration.DisplayMode.allValues;
				ICSVExportConfiguration.DisplayMode[] copy = new ICSVExportConfiguration.DisplayMode[original.Length];
				java.lang.System2.arraycopy(original, 0, copy, 0, original.Length);
				return copy;
			}

			/// <summary>
			/// Resolves a constant by exact name through java.lang.Enum.valueOf; "KeyText" yields
			/// KeyText.
			/// </summary>
			[LineNumberTable((ushort)1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ICSVExportConfiguration.DisplayMode valueOf(string s)
			{
				return (ICSVExportConfiguration.DisplayMode)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICSVExportConfiguration.DisplayMode).TypeHandle), s);
			}

			/// <summary>
			/// Mirrors the constants by ordinal: All 0, Key 1, KeyText 2, ResultSet 3.
			/// </summary>
			[HideFromJava]
			[Serializable]
			public enum __Enum
			{
				All,
				Key,
				KeyText,
				ResultSet
			}
		}
	}
}
