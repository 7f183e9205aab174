/*
 * Describes an exported file by its kind and the java.io.File that holds it. The kind is FileType,
 * a Java-style enum built as a class. Its static constructor creates five instances with ordinals
 * 0 to 4 and records them in allValues. values() hands out copies of that array, and valueOf looks
 * a constant up by its name. The nested __Enum repeats the same five names with the same ordinals
 * as a plain .NET enum.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.net;
using java.text;
using java.util;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	public interface IExportFile
	{
		FileType getType();
		File getFile();

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum),
		 Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/export/IExportFile$FileType;>;"),
		 InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum),
		 SourceFile("IExportFile.java")]
		public sealed class FileType : java.lang.Enum
		{

			[LineNumberTable(new byte[] { 159, 162, 107, 101, 107, 101, 107, 101, 107, 101, 107, 229, 54 })]
			static FileType()
			{
				metaData = new FileType("MetaData", 0);
				data = new FileType("Data", 1);
				metaDataAndData = new FileType("MetaDataAndData", 2);
				stateXml = new FileType("StateXML", 3);
				hierarchy = new FileType("Hierarchy", 4);
				// The array is filled through the properties, which read the fields just assigned
				// above, so it has to come after them; its order is the order values() returns.
				allValues = new FileType[]
					{
						MetaData,
						Data,
						MetaDataAndData,
						StateXML,
						Hierarchy
					};
			}

			[LineNumberTable((ushort)19), MethodImpl(MethodImplOptions.NoInlining)]
			private FileType(string name, int ordinal) : base(name, ordinal)
			{
				System.GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort)1)]
			public static FileType[] values()
			{
				// Returns a fresh copy on each call, so a caller that changes the result cannot
				// reorder or replace the shared constants.
				FileType[] source = allValues;
				int length = source.Length;
				FileType[] copy = new FileType[length];
				System2.arraycopy(source, 0, copy, 0, length);
				return copy;
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort)1)]
			public static FileType valueOf(string s)
			{
				// Matches the exact name given at construction, case included; an unknown name
				// makes Enum.valueOf throw IllegalArgumentException.
				return (FileType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(FileType).TypeHandle), s);
			}

			public static FileType MetaData
			{
				[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				get
				{
					return metaData;
				}
			}

			public static FileType Data
			{
				[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				get
				{
					return data;
				}
			}

			public static FileType MetaDataAndData
			{
				[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				get
				{
					return metaDataAndData;
				}
			}

			public static FileType StateXML
			{
				[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				get
				{
					return stateXml;
				}
			}

			public static FileType Hierarchy
			{
				[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
				get
				{
					return hierarchy;
				}
			}

			internal static FileType metaData;

			internal static FileType data;

			internal static FileType metaDataAndData;

			internal static FileType stateXml;

			internal static FileType hierarchy;

			[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
			private static FileType[] allValues;

			/// <summary>
			/// Each number matches the ordinal passed for that constant in the static constructor.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum : int
			{
				MetaData = 0,
				Data = 1,
				MetaDataAndData = 2,
				StateXML = 3,
				Hierarchy = 4
			}
		}
	}
}
