/*
 * Declares the contract for a query view grid made of headers, lines and messages, plus the
 * GridState enum. The generic signatures show these parts held in ArrayLists of IDataGridHeader,
 * IDataGridLine and IDataGridMessage. Headers can be found by characteristic, by axis tuple or by
 * position. The grid can be filled or updated from a jagged string array or from a list of string
 * lists. GridState follows a Java enum: the static constructor builds six shared instances once,
 * and values, valueOf and a plain __Enum expose the same constants with matching ordinals.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid
{
	public interface IDataGrid
	{
		IQueryView getQueryView();

		
		[Signature("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;")]
		ArrayList getHeaders();

		
		[Signature("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridLine;>;")]
		ArrayList getLines();

		
		[Signature("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridMessage;>;")]
		ArrayList getMessages();

		void addMessage(IDataGridMessage idgm);

		/// <summary>
		/// The three getHeader overloads find a header by query characteristic, by result-set axis
		/// tuple or by index.
		/// </summary>
		IDataGridHeader getHeader(IQvCharacteristic iqc);

		IDataGridHeader getHeader(IRsAxisTuple irat);

		void flushGrid();

		IDataGridHeader getHeader(int i);

		bool addHeader(IDataGridHeader idgh);

		bool insertHeader(IDataGridHeader idgh, int i);

		bool swapHeader(IDataGridHeader idgh1, IDataGridHeader idgh2);

		bool removeHeader(int i);

		bool removeHeader(IDataGridHeader idgh);

		
		/// <summary>
		/// The argument is an ArrayList of IDataGridHeader, as the generic signature states.
		/// </summary>
		[Signature("(Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;)Z")]
		bool createHeaders(ArrayList al);

		
		[Signature("(Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;)Z")]
		bool updateHeaders(ArrayList al);

		IDataGridLine getLine(int i);

		bool addLine(IDataGridLine idgl);

		bool insertLine(IDataGridLine idgl, int i);

		bool removeLine(int i);

		bool fillGrid(string[][] sarr);

		
		/// <summary>
		/// Takes rows as a List of Lists of String, the list form of the string-array overload
		/// above.
		/// </summary>
		[Signature("(Ljava/util/List<Ljava/util/List<Ljava/lang/String;>;>;)Z")]
		bool fillGrid(List l);

		bool updateGrid(string[][] sarr);

		
		[Signature("(Ljava/util/List<Ljava/util/List<Ljava/lang/String;>;>;)Z")]
		bool updateGrid(List l);

		void updateSiblingGroups();

		bool isInputEnabled();

		bool setInputEnabled(bool b);

		GridState getState();

		GridState getState(bool b);

		GridState validate();

		GridState validate(bool b);

		void invalidate();

		bool hasMessages();

		void flushMessagesAll();

		/// <summary>
		/// Takes an origin value from the MessageOrigin type nested in IDataGridMessage.
		/// </summary>
		void flushMessages(IDataGridMessage.MessageOrigin idgmmo);

		
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Super)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGrid$GridState;>;")]
		[InnerClass(null, Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Static)]
		[SourceFile("IDataGrid.java")]
		public sealed class GridState : java.lang.Enum
		{
			/// <summary>
			/// Each static property returns the single shared instance built by the static
			/// constructor, so constants can be compared by reference.
			/// </summary>
			public static GridState Error
			{
				[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Static)]
				[HideFromJava]
				get
				{
					return GridState.errorInstance;
				}
			}

			public static GridState Initial
			{
				[HideFromJava]
				[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Static)]
				get
				{
					return GridState.initialInstance;
				}
			}

			public static GridState Invalid
			{
				[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Static)]
				[HideFromJava]
				get
				{
					return GridState.invalidInstance;
				}
			}

			public static GridState NotResolved
			{
				[HideFromJava]
				[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Static)]
				get
				{
					return GridState.notResolvedInstance;
				}
			}

			public static GridState Resolved
			{
				[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Static)]
				[HideFromJava]
				get
				{
					return GridState.resolvedInstance;
				}
			}

			public static GridState Valid
			{
				[HideFromJava]
				[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Enum | Modifiers.Static)]
				get
				{
					return GridState.validInstance;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable((ushort)1)]
			public static GridState[] values()
			{
				// Returns a fresh copy, so callers cannot reorder or replace entries in the shared
				// allValues array.
				GridState[] source = GridState.allValues;
				int length = source.Length;
				GridState[] result = new GridState[length];
				java.lang.System2.arraycopy(source, 0, result, 0, length);
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable((ushort)1)]
			public static GridState valueOf(string s)
			{
				// Delegates to java.lang.Enum.valueOf with this type's Java class, so the name
				// must match a constant exactly, such as "NotResolved"; an unknown name throws.
				return (GridState)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(GridState).TypeHandle), s);
			}

			/// <summary>
			/// Passes the name and ordinal to java.lang.Enum; only the static constructor creates
			/// instances.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable((ushort)267)]
			
			private GridState(string a, int b) : base(a, b)
			{
				GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[]
			{
				160, 154, 171, 101, 171, 101, 171, 101, 171, 101, 171, 101, 171, 229, 40
			})]
			
			static GridState()
			{
				// Ordinals follow declaration order, from Error 0 to Valid 5, and allValues keeps
				// that order, so values() lists the constants by ordinal.
				GridState.errorInstance = new GridState("Error", 0);
				GridState.initialInstance = new GridState("Initial", 1);
				GridState.invalidInstance = new GridState("Invalid", 2);
				GridState.notResolvedInstance = new GridState("NotResolved", 3);
				GridState.resolvedInstance = new GridState("Resolved", 4);
				GridState.validInstance = new GridState("Valid", 5);
				GridState.allValues = new GridState[]
				{
					GridState.errorInstance,
					GridState.initialInstance,
					GridState.invalidInstance,
					GridState.notResolvedInstance,
					GridState.resolvedInstance,
					GridState.validInstance
				};
			}

			/// <summary>
			/// The body is empty, so calling it only makes sure the static constructor has run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void initializeClass()
			{
			}

			
			internal static GridState errorInstance;

			
			internal static GridState initialInstance;

			
			internal static GridState invalidInstance;

			
			internal static GridState notResolvedInstance;

			
			internal static GridState resolvedInstance;

			
			internal static GridState validInstance;

			
			/// <summary>
			/// Backing array for values(); callers receive only copies of it.
			/// </summary>
			[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
			private static GridState[] allValues;

			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				/// <summary>
				/// Numeric mirror of the constants: each value equals the ordinal of the instance
				/// with the same name, for example NotResolved = 3.
				/// </summary>
				Error = 0,
				Initial = 1,
				Invalid = 2,
				NotResolved = 3,
				Resolved = 4,
				Valid = 5
			}
		}
	}
}
