/*
 * Models one modifiable table-design line, addressed by an axis and a line number. On every call
 * it looks up the current overlay line and creator operation from the manager's engine matrix
 * rather than storing them, so its answers follow later changes to the matrix.
 * getLineExtentProperties wraps the overlay line's extent property in the nested
 * TableDesignLineProperty. That wrapper forwards value and modification queries and turns internal
 * operation objects into TableDesignOperationLine instances bound to the same manager. When there
 * is no extent property, a shared empty property that answers with nulls and empty lists is
 * returned instead. The explicit interface members route interface calls to the public methods of
 * the same names.
 */
using java.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using ikvm.runtime;
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address.line
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLineModifiable" })]
	public class TableDesignSemanticLineModifiable : TableDesignSemanticLine, ITableDesignSemanticLineModifiable, ITableDesignMatrixLine, ITableDesignSemanticLine, ITableDesignSemanticAddress
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void ss()
		{
		}

		[SourceFile("TableDesignSemanticLineModifiable.java")]
		[InnerClass(null, Modifiers.Public)]
		[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty" })]
		[Signature("<T:Ljava/lang/Object;S::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdLineObject<TS;>;:Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<TT;>;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignProperty<TT;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLine<TT;TS;>;>;")]
		public class TableDesignLineProperty : java.lang.Object, ITableDesignProperty, ITdValue
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal TableDesignSemanticLineModifiable outerLine;

			[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrixModificationTracker$TdOverlayLine$OverlayLineProperty<TT;TS;>;")]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private TdMxGridMatrixModificationTracker.TdOverlayLine.OverlayLineProperty lineProperty;

			[LineNumberTable(new byte[]
			{
				36, 111, 103
			})]
			[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrixModificationTracker$TdOverlayLine$OverlayLineProperty<TT;TS;>;)V")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal TableDesignLineProperty(TableDesignSemanticLineModifiable a, TdMxGridMatrixModificationTracker.TdOverlayLine.OverlayLineProperty b)
			{
				this.outerLine = a;
				this.lineProperty = b;
			}

			[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationLineObject<TS;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLine<TT;TS;>;")]
			[LineNumberTable(91)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private TableDesignOperationLine convertOperation(TdOperationLineObject a)
			{
				// Builds a new wrapper on each call, so two calls for the same internal operation
				// return distinct objects.
				return new TableDesignOperationLine(a, TableDesignSemanticLineModifiable.accessTableDesignManager(this.outerLine));
			}

			[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLine<TT;TS;>;")]
			[LineNumberTable(96)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual TableDesignOperationLine getOperation()
			{
				return this.convertOperation(this.lineProperty.getOperation());
			}

			[Signature("()TT;")]
			[LineNumberTable(101)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object getValue()
			{
				return this.lineProperty.getValue();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(106)]
			public virtual bool isModified()
			{
				return this.lineProperty.isModified();
			}

			[LineNumberTable(new byte[]
			{
				61, 108, 102, 120, 46, 168
			})]
			[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLine<TT;TS;>;>;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual List getAppliedOperations()
			{
				// Converts the operations one by one and keeps their order. For example, two
				// applied internal operations yield a new two-element ArrayList of wrappers.
				// Adding to the returned list does not touch the property's own list.
				List list = this.lineProperty.getAppliedOperations();
				List result = new ArrayList();
				Iterator iterator = list.iterator();
				while (iterator.hasNext())
				{
					// Each element must be a TdOperationLineObject; any other element makes the
					// cast throw InvalidCastException.
					TdOperationLineObject p = (TdOperationLineObject)iterator.next();
					result.add(this.convertOperation(p));
				}
				return result;
			}

			[Signature("()Ljava/util/List<TT;>;")]
			[LineNumberTable(121)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual List getAppliedValues()
			{
				// Unlike getAppliedOperations, the values are returned as the property gives them,
				// without conversion or a new list.
				return this.lineProperty.getAppliedValues();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[NameSig("getOperation", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation;")]
			[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
			[LineNumberTable(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual ITableDesignOperation __n9c8475b54a905032282e3919()
			{
				// Untyped entry point that forwards to the typed getOperation, so interface
				// callers also receive the converted operation line.
				return this.getOperation();
			}

			[HideFromJava]
			ITableDesignOperation dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty.getOperation()
			{
				return this.__n9c8475b54a905032282e3919();
			}
		}

		[SourceFile("TableDesignSemanticLineModifiable.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty" })]
		[Signature("<T:Ljava/lang/Object;S::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdLineObject<TS;>;:Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<TT;>;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignProperty<TT;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLine<TT;TS;>;>;")]
		public class EmptyTableDesignLineProperty : java.lang.Object, ITableDesignProperty, ITdValue
		{
			[LineNumberTable(125)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EmptyTableDesignLineProperty()
			{
			}

			[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLine<TT;TS;>;")]
			public virtual TableDesignOperationLine getOperation()
			{
				return null;
			}

			[Signature("()TT;")]
			public virtual object getValue()
			{
				return null;
			}

			public virtual bool isModified()
			{
				return false;
			}

			[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLine<TT;TS;>;>;")]
			[LineNumberTable(144)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual List getAppliedOperations()
			{
				// A new empty list is created on each call, so a caller that adds to it affects no
				// other caller.
				return new ArrayList(0);
			}

			[LineNumberTable(149)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<+TT;>;")]
			public virtual List getAppliedValues()
			{
				return new ArrayList(0);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[NameSig("getOperation", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation;")]
			[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
			[LineNumberTable(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual ITableDesignOperation __n9c8475b54a905032282e3919()
			{
				return this.getOperation();
			}

			[HideFromJava]
			ITableDesignOperation dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty.getOperation()
			{
				return this.__n9c8475b54a905032282e3919();
			}
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/address/line/TableDesignSemanticLineModifiable$EmptyTableDesignLineProperty<Ljava/lang/Integer;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/lineextent/TdLineExtent;>;")]
		private static TableDesignSemanticLineModifiable.EmptyTableDesignLineProperty EMPTY_LINE_EXT_PROPERTY;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TableDesignManager tableDesignManager;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdAxis axis;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int lineNumber;

		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		[LineNumberTable(31)]
		internal static TableDesignManager accessTableDesignManager(TableDesignSemanticLineModifiable a)
		{
			return a.tableDesignManager;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		[LineNumberTable(68)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getAppliedOperations()
		{
			// Reads the overlay line's applied operations fresh on each call and converts them
			// using this line's manager.
			return TableDesignOperation.convertToThis(this.getLine().getAppliedOperations(), this.tableDesignManager);
		}

		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignProperty<Ljava/lang/Integer;+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationLine<Ljava/lang/Integer;>;>;")]
		[LineNumberTable(new byte[]
		{
			25, 108, 102, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITableDesignProperty getLineExtentProperties()
		{
			// A null result means the overlay line carries no extent property. In that case the
			// shared empty property is returned instead of null, so callers can query it without a
			// null check and get a null value and empty lists.
			TdMxGridMatrixModificationTracker.TdOverlayLine.OverlayLineProperty overlayLineProperty = this.getLine().getLineExtentProperties();
			if (overlayLineProperty == null)
			{
				return TableDesignSemanticLineModifiable.EMPTY_LINE_EXT_PROPERTY;
			}
			// A new wrapper is built on each call around whatever property the overlay line holds
			// right now.
			return new TableDesignSemanticLineModifiable.TableDesignLineProperty(this, overlayLineProperty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;")]
		[LineNumberTable(53)]
		private ITdOperationAddLine getCreatorInternal()
		{
			// Asks the matrix for the creator operation at (axis, lineNumber); isVirtual depends
			// only on whether this result is null.
			return this.getTableDesignManager().getEngine().getMatrix().getCreatorOperation(this.axis, this.lineNumber);
		}

		[LineNumberTable(49)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TdBaseGridLine getLine()
		{
			// Looks the line up again on each call, so the result follows any change to the matrix
			// made since this object was constructed.
			return this.getTableDesignManager().getEngine().getMatrix().getOverlayLine(this.axis, this.lineNumber);
		}

		internal override TableDesignManager getTableDesignManager()
		{
			// Overrides the base accessor to return this class's own copy of the manager given to
			// the constructor.
			return this.tableDesignManager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(63)]
		public virtual TableDesignOperationAddLine getCreatorOperation()
		{
			// Passes the creator operation straight to getInstance, along with the manager that
			// wrapped operations are bound to.
			return TableDesignOperationAddLine.getInstance(this.getCreatorInternal(), this.tableDesignManager);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getCreatorOperation", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine;")]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITableDesignOperationAddLine __ndaf845ee360e4e8a6c9a49f7()
		{
			// Untyped entry point for getCreatorOperation; it returns the same object the typed
			// method builds.
			return this.getCreatorOperation();
		}

		[HideFromJava]
		ITableDesignOperationAddLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrixLine.getCreatorOperation()
		{
			// Interface calls reach the public typed method directly, so every route to the
			// creator operation produces the same result.
			return this.getCreatorOperation();
		}

		[HideFromJava]
		ITableDesignOperationLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.setExtent(int i)
		{
			return this.setExtent(i);
		}

		[HideFromJava]
		ITableDesignOperationAddLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.addLine(TdPosition position)
		{
			return this.addLine(position);
		}

		[HideFromJava]
		ITableDesignSemanticPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.toPoint()
		{
			return this.toPoint();
		}

		[LineNumberTable(58)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isVirtual()
		{
			// True exactly when the matrix returns a creator operation for this axis and line
			// number. A position with no recorded creator gives false.
			return this.getCreatorInternal() != null;
		}

		[LineNumberTable(71)]
		static TableDesignSemanticLineModifiable()
		{
			// Runs once before first use of the type, so EMPTY_LINE_EXT_PROPERTY is set before any
			// instance can return it.
			TableDesignSemanticLineModifiable.EMPTY_LINE_EXT_PROPERTY = new TableDesignSemanticLineModifiable.EmptyTableDesignLineProperty();
		}

		[LineNumberTable(new byte[]
		{
			159, 176, 107, 103, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TableDesignSemanticLineModifiable(TableDesignManager tableDesignManager, TdAxis axis, int lineNumber)
			: base(tableDesignManager, axis, lineNumber)
		{
			// These are stored here although base also receives them, because this class's lookups
			// read its own private fields.
			this.tableDesignManager = tableDesignManager;
			this.axis = axis;
			this.lineNumber = lineNumber;
		}

		protected internal virtual int getLineNumber()
		{
			// Gives subclasses and same-assembly code the line number used for this line's matrix
			// lookups.
			return this.lineNumber;
		}
	}
}
