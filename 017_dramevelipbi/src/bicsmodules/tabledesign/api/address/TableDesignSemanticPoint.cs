using java;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address {
	using TdPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using ITableDesignContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;
	using ITableDesignContextPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextPoint;
	using ITableDesignOperationPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint;
	using ITableDesignProperty = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty;
	using ITableDesignSemanticAddress = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress;
	using ITableDesignSemanticLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine;
	using ITableDesignSemanticPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using TdGenericAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdGenericAxis;
	using TdSeperatedArea = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea;
	using ITdCellStyle = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle;
	using ITdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress;
	using ITdDataCell = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdDataCell;
	using AbstractTdTupleElementNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural;
	using TdCharacteristicNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural;
	using TdBoundedRange = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdBoundedRange;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignQvCharacteristicMemberVirtual = dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignQvCharacteristicMemberVirtual;
	using TableDesignOperation = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation;
	using TableDesignOperationCellComment = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationCellComment;
	using TableDesignOperationCellStyle = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationCellStyle;
	using TableDesignOperationCellText = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationCellText;
	using ArrayList = java.util.ArrayList;
	using Collection = java.util.Collection;
	using HashSet = java.util.HashSet;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Set = java.util.Set;


	/// <summary>
	/// The semantic representation of a point in the table.
	/// </summary>
	public class TableDesignSemanticPoint : TableDesignSemanticAddress, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPropertyProviderText, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPropertyProviderStyle {

		/// <summary>
		/// Creates a semantic point for a given table and point address.
		/// </summary>
		/// <param name="tableDesignManager">
		///          The table on which the semantic point operates. </param>
		/// <param name="pointAddress">
		///          The point address of the point. </param>
		/// <returns> The semantic point for the given table and point address or null, if point address is null. </returns>
	  public static TableDesignSemanticPoint getInstance(TableDesignManager tableDesignManager, ITdPointAddress pointAddress) {
      if (pointAddress == null) {
        return null;
      }
      // Data cell addresses get the TableDesignSemanticDataCell subtype so callers receive the
      // more specific semantic point.
      if (pointAddress is ITdDataCell) {
        return new TableDesignSemanticDataCell(tableDesignManager, (ITdDataCell) pointAddress);
      }

      return new TableDesignSemanticPoint(tableDesignManager, pointAddress);
    }

		/// <summary>
		/// Creates a semantic point for a given engine and characteristic member.
		/// </summary>
		/// <param name="tableDesignManager">
		///          The engine on which the semantic point operates. </param>
		/// <param name="characteristicMember">
		///          The characteristic member of the point. </param>
		/// <returns> The semantic point or null if characteristic member is null. </returns>
		public static TableDesignSemanticPoint getInstance(TableDesignManager tableDesignManager, IQvCharacteristicMember characteristicMember) {
			if (characteristicMember == null) {
				return null;
			}
			// Virtual members already carry a point address, so they go through the address
			// factory, which can also produce a data cell; other members are converted through
			// their natural tuple element.
			if (characteristicMember is TableDesignQvCharacteristicMemberVirtual) {
			  return getInstance(tableDesignManager, ((TableDesignQvCharacteristicMemberVirtual) characteristicMember).toPointAddress());
			}

			// Members that are not virtual always produce a plain TableDesignSemanticPoint, never
			// a data cell.
			return new TableDesignSemanticPoint(tableDesignManager, AbstractTdTupleElementNatural.getInstance(characteristicMember).toPoint(tableDesignManager.getMatrixInformation()));
		}

		/// <summary>
		/// Symbolic constructor, use the factory methods instead.
		/// </summary>
		/// <param name="tableDesignManager">
		///          The table on which the semantic point operates. </param>
		/// <param name="pointAddress">
		///          The point address of the point. </param>
	  protected internal TableDesignSemanticPoint(TableDesignManager tableDesignManager, ITdPointAddress pointAddress) : base(tableDesignManager, pointAddress) {
	  }

		/// <summary>
		/// For internal use.
		/// </summary>
		protected internal TableDesignSemanticPoint(TableDesignManager tableDesignManager, TableDesignSemanticAddress.ITdAddressRetriever addressRetriever) : base(tableDesignManager, addressRetriever) {
	  }

		/// <summary>
		/// Sets the style with which to style the cells of the given range for the given axis.
		/// 
		/// </summary>
		/// <param name="style">
		///          The style with which to style the cells. </param>
		/// <param name="rangeArea">
		///          A seperated range area from which to compute the range. </param>
		/// <param name="rangeAxis">
		///          The axis in which the cells should be styled. </param>
		/// <returns> The style operation or null, if style is null. </returns>
	  public virtual TableDesignOperationCellStyle setStyleRange(ITdCellStyle style, TdSeperatedArea rangeArea, TdGenericAxis rangeAxis) {
		// The bounded range is built before the null check, so its construction runs even when no
		// operation is returned.
		TdBoundedRange bounds = new TdBoundedRange(rangeArea, rangeAxis);
		// A null style returns null instead of an operation; every setter on this class follows
		// the same null-in, null-out rule.
		return style != null ? new TableDesignOperationCellStyle(getTableDesignManager(), (ITdPointAddress)getAddress(), bounds, style) : null;
	  }

		/// <summary>
		/// Returns a list of all active style operations that apply to this semantic point.
		/// </summary>
		/// <returns> List of applicable style operations </returns>
		public virtual List getStyleOperations() {
			// The operation list is scanned fully on each call, so the cost grows with the number
			// of operations held by the manager; inactive operations are always skipped.
			ArrayList result = new ArrayList();
			Iterator iterator = getTableDesignManager().getOperations().iterator();
			while (iterator.hasNext()) {
				TableDesignOperation operation = (TableDesignOperation) iterator.next();
				// Style operations are matched by value type only, so any active operation whose
				// value is an ITdCellStyle and whose address equals this point is included,
				// whatever its operation class.
				if (operation.isActive() && operation.getValue() is ITdCellStyle && operation.getAddress().equals(this)) {
					result.add(operation);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a list of all active text operations that apply to this semantic point.
		/// </summary>
		/// <returns> List of applicable text operations </returns>
		public virtual List getTextOperations() {
			ArrayList result = new ArrayList();
			Iterator iterator = getTableDesignManager().getOperations().iterator();
			while (iterator.hasNext()) {
				TableDesignOperation operation = (TableDesignOperation) iterator.next();
				// Both the string value and the TableDesignOperationCellText type are required,
				// because comment operations also carry string values at the same address.
				if (operation.isActive() && operation.getValue() is string && operation.getAddress().equals(this) && operation is TableDesignOperationCellText) {
					result.add(operation);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a list of all active comment operations that apply to this semantic point.
		/// </summary>
		/// <returns> List of applicable comment operations </returns>
		public virtual List getCommentOperations() {
			ArrayList result = new ArrayList();
			Iterator iterator = getTableDesignManager().getOperations().iterator();
			while (iterator.hasNext()) {
				TableDesignOperation operation = (TableDesignOperation) iterator.next();
				// Both the string value and the TableDesignOperationCellComment type are required,
				// so text operations on the same address are kept out.
				if (operation.isActive() && operation.getValue() is string && operation.getAddress().equals(this) && operation is TableDesignOperationCellComment) {
					result.add(operation);
				}
			}
			return result;
		}

	  /// <summary>
	  /// Returns null for a null text; otherwise a comment operation bound to this point's address.
	  /// </summary>
	  public virtual TableDesignOperationCellComment setComment(string text) {
		return text != null ? new TableDesignOperationCellComment(getTableDesignManager(), (ITdPointAddress)getAddress(), text) : null;
	  }

	  /// <summary>
	  /// Each call builds a new TableDesignSemanticLine from the address and the engine's matrix
	  /// information, so results are not cached and reflect the current matrix.
	  /// </summary>
	  public virtual TableDesignSemanticLine getSecondaryLine() {
		return new TableDesignSemanticLine(getTableDesignManager(), ((ITdPointAddress)getAddress()).getSecondaryLine(getTableDesignManager().getEngine().getMatrixInformation()));
	  }

	  public virtual TableDesignOperationCellStyle setStyle(ITdCellStyle style) {
		return style != null ? new TableDesignOperationCellStyle(getTableDesignManager(), (ITdPointAddress)getAddress(), style) : null;
	  }

	  /// <summary>
	  /// Returns null for a null text; an empty string still produces a text operation.
	  /// </summary>
	  public virtual TableDesignOperationCellText setText(string text) {
		return text != null ? new TableDesignOperationCellText(getTableDesignManager(), (ITdPointAddress)getAddress(), text) : null;
	  }


		/// <summary>
		/// Sets the style with which to style the cells of the given range for the given axis.
		/// 
		/// </summary>
		/// <param name="style">
		///          The style with which to style the cells. </param>
		/// <param name="rangeArea">
		///          A seperated range area from which to compute the range. </param>
		/// <param name="rangeAxis">
		///          The axis in which the cells should be styled. </param>
		/// <returns> The style operation or null, if style is null. </returns>
		public virtual TableDesignOperationCellStyle setStyleRange(ITdCellStyle style, TdSeperatedArea rangeArea, TdAxis rangeAxis)
		{
		// The axis is converted even when style is null, so a null style still runs the conversion
		// against the matrix information before returning null.
		TdGenericAxis genericAxis = TdBoundedRange.convertAxisToGenericAxis(getTableDesignManager().getEngine().getMatrixInformation(), (ITdPointAddress)getAddress(), rangeAxis);
		return style != null ? setStyleRange(style, rangeArea, genericAxis) : null;
	  }

		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext getContext() {
		// The context is resolved from the address against the manager on every call.
		return ((ITdPointAddress) getAddress()).getContext(getTableDesignManager());
	  }

		ITableDesignContextPoint ITableDesignSemanticPoint.getContext() {
		return (ITableDesignContextPoint) getContext();
	  }

		public virtual TableDesignSemanticLine getLine(TdAxis axis) {
		return new TableDesignSemanticLine(getTableDesignManager(), ((ITdPointAddress)getAddress()).getLine(axis, getTableDesignManager().getEngine().getMatrixInformation()));
	  }

		/// <summary>
		/// Returns the primary line of this semantic point.
		/// </summary>
		/// <returns> The primary line of this semantic point. </returns>
		public virtual TableDesignSemanticLine getPrimaryLine() {
			return new TableDesignSemanticLine(getTableDesignManager(), ((ITdPointAddress)getAddress()).getPrimaryLine(getTableDesignManager().getEngine().getMatrixInformation()));
		}

		/// <summary>
		/// Creates a semantic point for a given engine and characteristic.
		/// </summary>
		/// <param name="tableDesignManager">
		///          The engine on which the semantic point operates. </param>
		/// <param name="characteristic">
		///          The characteristic of the point. </param>
		/// <returns> The semantic point or null if the characteristic is null </returns>
	  public static TableDesignSemanticPoint getInstance(TableDesignManager tableDesignManager, IQvCharacteristic characteristic) {
		if (characteristic == null) {
		  return null;
		}

		// Characteristics always produce a plain TableDesignSemanticPoint, never a data cell.
		return new TableDesignSemanticPoint(tableDesignManager, TdCharacteristicNatural.getInstance(characteristic).toPoint(tableDesignManager.getMatrixInformation()));
	  }

		public static TableDesignSemanticPoint getInstance(TableDesignManager tableDesignManager, dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.PointAddressRetriever pointAddressRetriever) {
		  // Unlike the other factories there is no null check here: a null retriever fails the
		  // type test and yields a TableDesignSemanticPoint built on a null retriever.
		  if (pointAddressRetriever is ITdDataCell) {
			return new TableDesignSemanticDataCell(tableDesignManager, (ITdAddressRetriever) pointAddressRetriever);
		  }

		  return new TableDesignSemanticPoint(tableDesignManager, (ITdAddressRetriever) pointAddressRetriever);
		}

		public virtual Set getPointLocations() {
			// An absent address yields an empty set rather than querying the engine; the HashSet
			// also drops duplicate locations returned for the address.
			Set set = new HashSet(!isPresent() ? new ArrayList() : ((ITdPointAddress)getAddress()).getPointLocations(getTableDesignManager().getEngine()));
			return set;
		}

		/// <summary>
		/// The property wrappers snapshot the active operations at call time; later changes to the
		/// manager's operations are not reflected in them.
		/// </summary>
		public virtual ITableDesignProperty getStyleProperties() {
			return new PropertyWrapper(getStyleOperations());
		}

		public virtual ITableDesignProperty getTextProperties() {
			return new PropertyWrapper(getTextOperations());
		}

		public virtual ITableDesignProperty getCommentProperties() {
			return new PropertyWrapper(getCommentOperations());
		}

		/// <summary>
		/// Explicit interface members forward to the public virtual methods, so overrides in
		/// subclasses also apply when called through the interfaces.
		/// </summary>
		ITableDesignOperationPoint ITableDesignSemanticPoint.setText(string text)
		{
			return setText(text);
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setStyle(ITdCellStyle style)
		{
			return setStyle(style);
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setComment(string text)
		{
			return setComment(text);
		}

		ITableDesignSemanticLine ITableDesignSemanticPoint.getLine(TdAxis axis)
		{
			return getLine(axis);
		}

		ITableDesignSemanticLine ITableDesignSemanticPoint.getPrimaryLine()
		{
			return getPrimaryLine();
		}

		ITableDesignSemanticLine ITableDesignSemanticPoint.getSecondaryLine()
		{
			return getSecondaryLine();
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setStyleRange(ITdCellStyle style, TdSeperatedArea rangeArea, TdAxis rangeAxis)
		{
			return setStyleRange(style, rangeArea, rangeAxis);
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setStyleRange(ITdCellStyle style, TdSeperatedArea rangeArea, TdGenericAxis rangeAxis)
		{
			return setStyleRange(style, rangeArea, rangeAxis);
		}

		/// <summary>
		/// The base address interface's getContext is routed to the point-specific context.
		/// </summary>
		ITableDesignContext ITableDesignSemanticAddress.getContext()
		{
			return getContext();
		}
	}

}
