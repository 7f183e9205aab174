/*
 * Defines a closed set of thirteen status values for data grid processing. Each value is one
 * shared instance carrying an index from 0 to 12 and a name string. All instances are built once
 * in the static constructor, which the runtime runs before any static member is first used, and
 * callers reach them through the read-only static properties. The constructor is private, so no
 * other values can be made and values can be compared by reference. getIndex and getName expose
 * the two fields of a value.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl
{
	public sealed class DataGridProcessingStatus : java.lang.Object
	{
		/// <summary>
		/// Backing fields for the static properties below; each holds the one instance of its
		/// status once the static constructor has run.
		/// </summary>
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgOk;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgCheckServiceFailed;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgSetServiceFailed;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgTuplesFailed;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgResolveFailed;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgResolveNotComplete;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgResolveContainsInitial;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgSetServiceEmptyCell;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgCheckServiceEmptyCell;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgCheckServiceNotEnabled;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgCheckServiceHasExisting;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgNoContent;
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus nlgSelectionContextFailed;
		/// <summary>
		/// Position of the value in the set, 0 to 12, fixed at construction.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int index;
		/// <summary>
		/// Text form of the value; it matches the public property name, including the property
		/// names that carry an inner underscore.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string name;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 32, 104, 103, 103 })]
		private DataGridProcessingStatus(int index_, string name_) : base()
		{
			this.index = index_;
			this.name = name_;
		}

		/// <summary>
		/// Index 0, named NLG_Ok.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_Ok
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgOk;
			}
		}

		/// <summary>
		/// Index 1, named NLG_CheckServiceFailed.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_CheckServiceFailed
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceFailed;
			}
		}

		/// <summary>
		/// Index 2, named NLG_SetServiceFailed.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_SetServiceFailed
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgSetServiceFailed;
			}
		}

		/// <summary>
		/// Index 3, named NLG_TuplesFailed.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_TuplesFailed
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgTuplesFailed;
			}
		}

		/// <summary>
		/// Index 4, named NLG_ResolveFailed.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_ResolveFailed
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgResolveFailed;
			}
		}

		/// <summary>
		/// Index 5, named NLG_ResolveNotComplete.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_ResolveNotComplete
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgResolveNotComplete;
			}
		}

		/// <summary>
		/// Index 6, named NLG_ResolveContainsInitial.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_ResolveContainsInitial
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgResolveContainsInitial;
			}
		}

		/// <summary>
		/// Index 7; the property name has an extra underscore that the field nlgSetServiceEmptyCell
		/// lacks, and the name string follows the property.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_SetService_EmptyCell
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgSetServiceEmptyCell;
			}
		}

		/// <summary>
		/// Index 8; as with index 7, the name string NLG_CheckService_EmptyCell follows the
		/// property name, not the field name.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_CheckService_EmptyCell
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceEmptyCell;
			}
		}

		/// <summary>
		/// Index 9, named NLG_CheckServiceNotEnabled.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_CheckServiceNotEnabled
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceNotEnabled;
			}
		}

		/// <summary>
		/// Index 10, named NLG_CheckService_HasExisting after the property.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_CheckService_HasExisting
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceHasExisting;
			}
		}

		/// <summary>
		/// Index 11, named NLG_NoContent.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_NoContent
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgNoContent;
			}
		}

		/// <summary>
		/// Index 12 and the highest in the set, named NLG_SelectionContextFailed.
		/// </summary>
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus NLG_SelectionContextFailed
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgSelectionContextFailed;
			}
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 240, 69, 240, 69, 240, 69, 240, 69, 240, 69, 240, 69, 240, 69, 240, 69, 240, 69, 241, 69, 241, 69, 241, 69 })]
		static DataGridProcessingStatus()
		{
			// Indexes run from 0 upward in declaration order with no gaps or repeats, so index and
			// position agree. A new value needs the next free index (13), a name equal to its
			// property, a field, a property and a line here; without the line here its property
			// returns null.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgOk = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(0, "NLG_Ok");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceFailed = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(1, "NLG_CheckServiceFailed");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgSetServiceFailed = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(2, "NLG_SetServiceFailed");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgTuplesFailed = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(3, "NLG_TuplesFailed");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgResolveFailed = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(4, "NLG_ResolveFailed");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgResolveNotComplete = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(5, "NLG_ResolveNotComplete");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgResolveContainsInitial = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(6, "NLG_ResolveContainsInitial");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgSetServiceEmptyCell = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(7, "NLG_SetService_EmptyCell");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceEmptyCell = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(8, "NLG_CheckService_EmptyCell");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceNotEnabled = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(9, "NLG_CheckServiceNotEnabled");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgCheckServiceHasExisting = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(10, "NLG_CheckService_HasExisting");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgNoContent = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(11, "NLG_NoContent");
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus.nlgSelectionContextFailed = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus(12, "NLG_SelectionContextFailed");
		}

		/// <summary>
		/// Returns the fixed position, 0 for NLG_Ok up to 12 for NLG_SelectionContextFailed.
		/// </summary>
		public int getIndex()
		{
			return this.index;
		}

		/// <summary>
		/// Returns the name given at construction, the same text as the property that exposes the
		/// value.
		/// </summary>
		public string getName()
		{
			return this.name;
		}
	}
}
