using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell
{
	public partial class TableDesignSemanticPointModifiable : dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPointModifiable
	{
		/// <summary>
		/// <code>EMPTY_TEXT_PROPERTY</code>
		/// 
		/// <para> field for caching the empty text property, since we don't need an instance for each cell.</para>
		/// </summary>
		private static TableDesignSemanticPointModifiable.EmptyTableDesignCellProperty EMPTY_TEXT_PROPERTY = new TableDesignSemanticPointModifiable.EmptyTableDesignCellProperty()
		;
		/// <summary>
		/// <code>EMPTY_COMMENT_PROPERTY</code>
		/// 
		/// <para> field for caching the empty comment property, since we don't need an instance for each cell.</para>
		/// </summary>
		private static TableDesignSemanticPointModifiable.EmptyTableDesignCellProperty EMPTY_COMMENT_PROPERTY = new TableDesignSemanticPointModifiable.EmptyTableDesignCellProperty()
		;
		/// <summary>
		/// <code>EMPTY_FORMULA_PROPERTY</code>
		/// 
		/// <para> field for caching the empty formula property, since we don't need an instance for each cell.</para>
		/// </summary>
		private static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPropertyFormula EMPTY_FORMULA_PROPERTY = new TableDesignSemanticPointModifiable.EmptyTableDesignFormulaProperty()
		;
		/// <summary>
		/// <code>EMPTY_STYLE_PROPERTY</code>
		/// 
		/// <para> field for caching the empty Style property, since we don't need an instance for each cell.</para>
		/// </summary>
		private static TableDesignSemanticPointModifiable.EmptyTableDesignCellProperty EMPTY_STYLE_PROPERTY = new TableDesignSemanticPointModifiable.EmptyTableDesignCellProperty()
		;
		/// <summary>
		/// <code>cell</code>
		/// 
		/// <para> internal cached object </para>
		/// </summary>
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdBaseGridCell cell;
		/// <summary>
		/// <code>tableDesignManager</code>
		/// 
		/// <para> internal reference to the manager instance </para>
		/// </summary>
		private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;
		/// <summary>
		/// <code>twinCellMeaning</code>
		/// 
		/// <para> the TwinCell-Mode can be activated to return the economic cell for the address</para>
		/// </summary>
		private bool twinCellMeaning;
		/// <summary>
		/// <code>presentationEnabled</code>
		/// 
		/// <para> presentation flag, handed on to the twin point</para>
		/// </summary>
		internal bool presentationEnabled;
		/// <summary>
		/// <code>x</code>
		/// 
		/// x coordinate of the address into the axis
		/// </summary>
		private int x;
		/// <summary>
		/// <code>y</code>
		/// 
		/// y coordinate of the address into the axis
		/// </summary>
		private int y;
		/// <summary>
		/// <para> This method implements a factory pattern. It returns null or a reference to the TableDesignSemanticPoint with the given coordinate. </para>
		/// </summary>
		/// <param name="tableDesignManager"> the table design manager </param>
		/// <param name="x"> the column index </param>
		/// <param name="y"> the row index </param>
		/// <returns> a reference to a TableDesignSemanticPoint  </returns>
		public static dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable getInstance(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, int x, int y)
		{
			// Defaults to the normal cell meaning and presentation off.
			return getInstance(tableDesignManager, x, y, false, false);
		}
		/// <summary>
		/// <para> This method implements a factory pattern. It returns null or a reference to the TableDesignSemanticPoint with the given coordinate. </para>
		/// </summary>
		/// <param name="tableDesignManager"> the table design manager </param>
		/// <param name="x"> the column index </param>
		/// <param name="y"> the row index </param>
		/// <param name="useTwinCellMeaning"> the Twin-Cell Mode can be activated to return the economic cell for the address </param>
		/// <param name="withPresentation"> the presentation flag of the point </param>
		/// <returns> a reference to a TableDesignSemanticPoint  </returns>
		public static dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable getInstance(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, int x, int y, bool useTwinCellMeaning, bool withPresentation)
		{
			// A point outside either the column count or the row count is rejected; a point
			// past only one bound (for example x beyond the last column but y inside the rows)
			// gets no instance. A null manager always yields null, and hasInstance relies on
			// that.
			if (tableDesignManager == null || (x >= tableDesignManager.getEngine().getMatrix().getColumnCount() || y >= tableDesignManager.getEngine().getMatrix().getRowCount()))
			{
				return null;
			}
			return new dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable(tableDesignManager, x, y, useTwinCellMeaning, withPresentation);
		}
		/// <summary>
		/// Constructs a point at (x, y); its address is looked up in the matrix on first use.
		/// </summary>
		protected internal TableDesignSemanticPointModifiable(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, int x, int y, bool useTwinCellMeaning, bool withPresentation) : base(tableDesignManager, new PointAddressRetriever(tableDesignManager, x, y, useTwinCellMeaning, withPresentation))
		{
			this.tableDesignManager = tableDesignManager;
			this.x = x;
			this.y = y;
			this.twinCellMeaning = useTwinCellMeaning;
			this.presentationEnabled = withPresentation;
		}
		/// <summary>
		/// This property gets and sets the same field as presentationEnabled. getTwin reads it to
		/// hand the flag on.
		/// </summary>
		protected internal bool withPresentation
		{
			get
			{
				return presentationEnabled;
			}
			internal set
			{
				this.presentationEnabled = value;
			}
		}
		/// <summary>
		/// <code>getPoint()</code>
		/// 
		/// <para> creates and returns the queryview point </para>
		/// </summary>
		/// <returns> queryview point </returns>
		protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint getPoint()
		{
			// A new TdPoint is created on every call, and the coordinates never change after
			// construction.
			return new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(x, y);
		}
		/// <summary>
		/// <code>getMatrix()</code>
		/// 
		/// <para> gets access to the grid matrix </para>
		/// </summary>
		/// <returns> the grid matrix </returns>
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.ITdMxGridMatrix getMatrix()
		{
			return tableDesignManager.getEngine().getMatrix();
		}
		/// <summary>
		/// <code>hasTwinCoordinate()</code>
		/// </summary>
		/// <returns> the hasTwinCoordinate Boolean </returns>
		public virtual bool hasTwinCoordinate()
		{
			java.util.List twins = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base.IMxGridMatrixLineAddableSemantic)getMatrix()).getPointAddresses(getPoint());
			// A point counts as having a twin only when the matrix reports more than one address
			// for it. A single address or an empty list both give false.
			if (twins.size() > 1)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// <code>getCell()</code>
		/// 
		/// <para> caches the matrix cell with internal API </para>
		/// </summary>
		/// <returns> the grid matrix cell </returns>
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdBaseGridCell getCell()
		{
			// The overlay cell is looked up once and kept for the life of this point. Later
			// changes to the matrix at (x, y) are not seen through this cached reference.
			if (cell == null)
			{
				cell = tableDesignManager.getEngine().getMatrix().getOverlayCell(x, y);
			}
			return cell;
		}
		/// <summary>
		/// <code>hasOperations()</code>
		/// 
		/// <para> does this cell has any attached operations </para>
		/// </summary>
		/// <returns> boolean for operation </returns>
		private bool hasOperations()
		{
			return tableDesignManager.getEngine().getMatrix().hasOperations(x, y);
		}
		/// <summary>
		/// <code>getTextProperties()</code>
		/// 
		/// <para> creates a wrapper around the internal API for delivering the text content </para>
		/// </summary>
		/// <returns> a wrapped text property </returns>
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty getTextProperties()
		{
			// When the matrix has no operations at (x, y), the overlay cell is never fetched or
			// cached. The shared empty instance is returned instead of a per-cell wrapper.
			if (!hasOperations())
			{
				return EMPTY_TEXT_PROPERTY;
			}
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty cellProperty = getCell().getTextProperties();
			// An overlay cell can exist without text properties, for example when only a style or
			// comment was applied. That case falls back to the same shared empty text property.
			if (cellProperty == null)
			{
				return EMPTY_TEXT_PROPERTY;
			}
			// Each call makes a new wrapper around the current overlay property. Callers should
			// not compare results by reference, except for the shared empty instances.
			return new TableDesignSemanticPointModifiable.TableDesignCellProperty(this, cellProperty);
		}
		/// <summary>
		/// <code>getTwin()</code>
		/// 
		/// <para> gets an modifiable, twin overlay grid base point </para>
		/// </summary>
		/// <returns> twin overlay grid base point </returns>
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable getTwin()
		{
			if (hasTwinCoordinate())
			{
				// The twin is the same coordinate with the twin-cell flag flipped, so calling
				// getTwin on the twin returns to the original meaning. The presentation flag is
				// carried over unchanged. getInstance applies its own bounds check again, so this
				// can still return null.
				return getInstance(tableDesignManager, x, y, !twinCellMeaning, this.withPresentation);
			}
			return null;
		}
		/// <summary>
		/// <code>getSemanticPoint()</code>
		/// 
		/// <para> creates a new semantic point based on this unspan point </para>
		/// </summary>
		/// <returns> a semantic point </returns>
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint getSemanticPoint()
		{
			// The semantic point is built from this point's address through the base factory. It
			// is a different object from this modifiable point.
			return dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint.getInstance(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)getAddress());
		}
		/// <summary>
		/// <para> checks if the axis-grid matrix holds an instance for this point </para>
		/// </summary>
		/// <param name="tableDesignManager"> the table design manager </param>
		/// <param name="x"> the x coordinate </param>
		/// <param name="y"> the y coordinate </param>
		/// <returns> toogle if there is an instance for this coordinate </returns>
		public static bool hasInstance(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, int x, int y)
		{
			// This builds a whole instance only to test it against null. Its result therefore
			// follows the bounds rule of getInstance exactly.
			if (getInstance(tableDesignManager, x, y) != null)
			{
				return true;
			}
			return false;
		}
		public virtual int getX()
		{
			return x;
		}
		public virtual int getY()
		{
			return y;
		}
		/// <summary>
		/// <code>useTwinCellMeaning()</code>
		/// </summary>
		/// <returns> the useTwinCellMeaning Boolean </returns>
		protected internal virtual bool useTwinCellMeaning()
		{
			return twinCellMeaning;
		}
		/// <summary>
		/// <code>getTableDesignManager()</code>
		/// </summary>
		/// <returns> the tableDesignManager TableDesignManager </returns>
		internal override dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager getTableDesignManager()
		{
			return tableDesignManager;
		}
		/// <summary>
		/// <para> checks whether one of the lines of the point is virtual </para>
		/// </summary>
		/// <returns> is a point virtual </returns>
		public virtual bool isVirtual()
		{
			// Every axis is checked, and the first virtual line found ends the loop. A point is
			// virtual if either its row or its column line is virtual.
			foreach (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis in dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.values())
			{
				// The matrix here comes from the manager directly, not from
				// getEngine().getMatrix() as elsewhere in this class.
				if (tableDesignManager.getMatrix().getLine(axis, getPoint().getPosition(axis)).isVirtual())
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// <para> a formula cell on an added characteristic line ignores the span </para>
		/// </summary>
		/// <returns> ignore span </returns>
		public virtual bool ignoreSpan()
		{
			// getCell is called here without a hasOperations check first, unlike the property
			// getters. The formula test therefore depends on the overlay cell returned for (x, y).
			bool hasFormula = getCell().getFormulaProperties() != null;
			bool isPrimaryAttr = getPrimaryLine().getAddress() is dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic;
			bool isSecondaryAttr = getSecondaryLine().getAddress() is dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic;
			// The span is ignored only when both conditions hold. The cell must carry a formula
			// and at least one of its two lines must come from an added characteristic line. A
			// formula on an ordinary line, or an added characteristic line without a formula,
			// keeps the span.
			if (hasFormula && (isPrimaryAttr || isSecondaryAttr))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// <code>getAppliedOperations()</code>
		/// </summary>
		/// <returns> the applied operations of the cell </returns>
		public virtual java.util.List getAppliedOperations()
		{
			if (!hasOperations())
			{
				// A fresh empty list is returned each time, so a caller may add to it without
				// affecting other cells.
				return new java.util.ArrayList(0);
			}
			// Internal operations are converted into API operations bound to this manager, so the
			// list holds wrapper objects and not the matrix's own entries.
			return dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation.convertToThis(getCell().getAppliedOperations(), tableDesignManager);
		}
		/// <summary>
		/// <code>getCommentProperties()</code>
		/// 
		/// <para> creates a wrapper around the internal API for delivering the comment content </para>
		/// </summary>
		/// <returns> a wrapped comment property </returns>
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty getCommentProperties()
		{
			// Comment lookup follows the same two-step fallback as the text properties.
			if (!hasOperations())
			{
				return EMPTY_COMMENT_PROPERTY;
			}
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty cellProperty = getCell().getCommentProperties();
			if (cellProperty == null)
			{
				return EMPTY_COMMENT_PROPERTY;
			}
			return new TableDesignSemanticPointModifiable.TableDesignCellProperty(this, cellProperty);
		}
		/// <summary>
		/// <code>getStyleProperties()</code>
		/// 
		/// <para> creates a wrapper around the internal API for delivering the style content </para>
		/// </summary>
		/// <returns> a wrapped Style property </returns>
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty getStyleProperties()
		{
			// Style lookup follows the same two-step fallback as the text properties.
			if (!hasOperations())
			{
				return EMPTY_STYLE_PROPERTY;
			}
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty cellProperty = getCell().getStyleProperties();
			if (cellProperty == null)
			{
				return EMPTY_STYLE_PROPERTY;
			}
			return new TableDesignSemanticPointModifiable.TableDesignCellProperty(this, cellProperty);
		}
		/// <summary>
		/// <para> does return the text content of the cell instead of the location of the cell </para>
		/// </summary>
		/// <returns> a string representation of the cell </returns>
		public override string ToString()
		{
			// Only modified text is returned. An unmodified cell, including one backed by the
			// shared empty property, prints as an empty string and not as its location.
			if (getTextProperties().isModified())
			{
				// The cast assumes the text property value is a string. A non-string value would
				// throw here.
				return (string)getTextProperties().getValue();
			}
			return "";
		}
		/// <summary>
		/// <code>getFormulaProperties()</code>
		/// 
		/// <para> creates a wrapper around the internal API for delivering the tableDesignformula </para>
		/// </summary>
		/// <returns> a wrapped tableDesignformula </returns>
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPropertyFormula getFormulaProperties()
		{
			// This follows the same fallback order as the text, comment and style getters. A cell
			// without operations, or without formula properties, gets the one shared empty
			// formula.
			if (!hasOperations())
			{
				return EMPTY_FORMULA_PROPERTY;
			}
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty cellProperty = getCell().getFormulaProperties();
			if (cellProperty == null)
			{
				return EMPTY_FORMULA_PROPERTY;
			}
			// The formula wrapper also receives a fresh point and the manager. With them it can
			// rebuild API formulas for this coordinate.
			return new TableDesignSemanticPointModifiable.TableDesignFormulaProperty(this, cellProperty, getPoint(), tableDesignManager);
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPointModifiable __n05cef0ddf9eb702d3291f88a()
		{
			return getTwin();
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint __nbea75de4950bba1bd4a753e7()
		{
			return getSemanticPoint();
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPointModifiable dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPointModifiable.getTwin()
		{
			return __n05cef0ddf9eb702d3291f88a();
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPointModifiable.getSemanticPoint()
		{
			return __nbea75de4950bba1bd4a753e7();
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.setText(string @string)
		{
			return setText(@string);
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.setStyle(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle tdCellStyle)
		{
			return setStyle(tdCellStyle);
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.setComment(string @string)
		{
			return setComment(@string);
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.getLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis)
		{
			return getLine(axis);
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.getPrimaryLine()
		{
			return getPrimaryLine();
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.getSecondaryLine()
		{
			return getSecondaryLine();
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.setStyleRange(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle tdCellStyle, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea area, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis)
		{
			return setStyleRange(tdCellStyle, area, axis);
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint.setStyleRange(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle tdCellStyle, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea area, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdGenericAxis axis)
		{
			return setStyleRange(tdCellStyle, area, axis);
		}
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress.getContext()
		{
			return getContext();
		}
		/// <summary>
		/// <code>EmptyTableDesignFormulaProperty</code>
		/// 
		/// <para> empty tableDesignformula, instead of creating a new formula instance per cell, we cache a reference here. </para>
		/// </summary>
		public class EmptyTableDesignFormulaProperty : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPropertyFormula
		{
			/// <summary>
			/// One instance is shared by every cell that has no formula, so this class must keep no
			/// per-cell state.
			/// </summary>
			public EmptyTableDesignFormulaProperty()
			{
			}
			public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint getOperation()
			{
				// A null operation and a null value mean that nothing was applied. Callers must
				// check isModified or handle null.
				return null;
			}
			public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormula getValue()
			{
				return null;
			}
			public virtual bool isModified()
			{
				return false;
			}
			public virtual java.util.List getAppliedOperations()
			{
				// New empty lists are returned on each call, so a caller that changes them cannot
				// corrupt the shared instance.
				return new java.util.ArrayList(0);
			}
			public virtual java.util.List getAppliedValues()
			{
				return new java.util.ArrayList(0);
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation __n9c8475b54a905032282e3919()
			{
				return getOperation();
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public virtual object __nb129fa9544914a1db8f5f131()
			{
				return getValue();
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty.getOperation()
			{
				return __n9c8475b54a905032282e3919();
			}
			object dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue.getValue()
			{
				return __nb129fa9544914a1db8f5f131();
			}
		}
		/// <summary>
		/// <code>EmptyTableDesignCellProperty</code>
		/// 
		/// <para> empty property, instead of creating a new property instance per cell, we cache a reference here. </para>
		/// </summary>
		public class EmptyTableDesignCellProperty : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty
		{
			/// <summary>
			/// This type is shared across the text, comment and style empty fields and across all
			/// cells, so it must stay stateless.
			/// </summary>
			public EmptyTableDesignCellProperty()
			{
			}
			public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint getOperation()
			{
				return null;
			}
			public virtual object getValue()
			{
				return null;
			}
			public virtual bool isModified()
			{
				return false;
			}
			public virtual java.util.List getAppliedOperations()
			{
				return new java.util.ArrayList(0);
			}
			public virtual java.util.List getAppliedValues()
			{
				return new java.util.ArrayList(0);
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation __n9c8475b54a905032282e3919()
			{
				return getOperation();
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty.getOperation()
			{
				return __n9c8475b54a905032282e3919();
			}
		}
		/// <summary>
		/// <code>TableDesignCellProperty</code>
		/// 
		/// <para> access the internal modiefied wrapper property </para>
		/// </summary>
		public class TableDesignCellProperty : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty
		{
			internal TableDesignSemanticPointModifiable owner;
			private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty cellProperty;
			internal TableDesignCellProperty(TableDesignSemanticPointModifiable owner, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty cellProperty)
			{
				this.owner = owner;
				this.cellProperty = cellProperty;
			}
			private dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint convertOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject operation)
			{
				// Conversion goes through the owner's manager, so the wrapper depends on the
				// owning point's manager reference.
				return dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint.getInstance(operation, owner.tableDesignManager);
			}
			public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint getOperation()
			{
				return convertOperation(cellProperty.getOperation());
			}
			public virtual object getValue()
			{
				return cellProperty.getValue();
			}
			public virtual bool isModified()
			{
				return cellProperty.isModified();
			}
			public virtual java.util.List getAppliedOperations()
			{
				// Every applied internal operation is converted in order. The result list has the
				// same length and order as the source list.
				java.util.List operations = cellProperty.getAppliedOperations();
				java.util.ArrayList result = new java.util.ArrayList();
				{
					java.util.Iterator op_iter = operations.iterator();
					while (op_iter.hasNext())
					{
						// The cast assumes the overlay property only holds cell operations. Any
						// other element type throws.
						dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject operation = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject)op_iter.next();
						result.add(convertOperation(operation));
					}
				}
				return result;
			}
			public virtual java.util.List getAppliedValues()
			{
				return cellProperty.getAppliedValues();
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation __n9c8475b54a905032282e3919()
			{
				return getOperation();
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty.getOperation()
			{
				return __n9c8475b54a905032282e3919();
			}
		}
		/// <summary>
		/// <code>TableDesignFormulaProperty</code>
		/// 
		/// <para> access the internal modiefied wrapper property for formulas </para>
		/// </summary>
		public class TableDesignFormulaProperty : dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable.TableDesignCellProperty, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPropertyFormula
		{
			/// <summary>
			/// <code>tableDesignManager</code>
			/// 
			/// <para> internal reference to the manager instance </para>
			/// </summary>
			internal dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;
			/// <summary>
			/// <code>point</code>
			/// 
			/// <para> the point address of the queryview formula type </para>
			/// </summary>
			internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point;
			/// <summary>
			/// The point and manager are kept so that each stored formula description can be turned
			/// into an API formula at this coordinate.
			/// </summary>
			internal TableDesignFormulaProperty(TableDesignSemanticPointModifiable owner, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty cellProperty, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager) : base(owner, cellProperty)
			{
				this.tableDesignManager = tableDesignManager;
				this.point = point;
			}
			internal virtual dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormula convert(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaDescription item)
			{
				// A null description maps to a null formula and does not throw. Applied values
				// that are null therefore stay null in the converted list.
				if (item == null)
				{
					return null;
				}
				return new dramevel.ip.bi.bicsmodules.tabledesign.api.formula.TableDesignFormula(tableDesignManager, item, point);
			}
			public override object getValue()
			{
				// This overrides the base getValue, so calls through the base property and,
				// through the explicit implementations below, through an ITdValue reference
				// return the converted formula.
				return convert((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaDescription)base.getValue());
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPropertyFormula.getValue()
			{
				return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormula)getValue();
			}
			public override java.util.List getAppliedValues()
			{
				// Each applied value is expected to be a formula description. The cast throws on
				// anything else.
				java.util.List values = (java.util.List)base.getAppliedValues();
				java.util.ArrayList result = new java.util.ArrayList();
				{
					java.util.Iterator value_iter = values.iterator();
					while (value_iter.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaDescription value = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaDescription)value_iter.next();
						// The converted list keeps the length and order of the stored values.
						result.add(convert(value));
					}
				}
				return result;
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public virtual object __nb129fa9544914a1db8f5f131()
			{
				return getValue();
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty.getOperation()
			{
				return __n9c8475b54a905032282e3919();
			}
			/// <summary>
			/// Through the interface, getValue resolves to the converted formula and not the raw
			/// description stored in the base property.
			/// </summary>
			object dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue.getValue()
			{
				return __nb129fa9544914a1db8f5f131();
			}
		}
	}
}
