using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address
{
	using LineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using ITableDesignContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;
	using ITableDesignOperationAddLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine;
	using ITableDesignOperationLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine;
	using ITableDesignSemanticLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine;
	using ITableDesignSemanticPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using TdLineAddressType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType;
	using TdPosition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;
	using ITdAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress;
	using ITdLineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress;
	using ITdLineAddingDissallowed = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddingDissallowed;
	using ITdLinePoint = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint;
	using ITdElementNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdElementNatural;
	using TdCharacteristicNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural;
	using AbstractTdTupleElementNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural;
	using TdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine;
	using TableDesignOperationLineExtent = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationLineExtent;
	using TableDesignQvCharacteristicMemberVirtual = dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignQvCharacteristicMemberVirtual;
	using Set = java.util.Set;
	using Collections = java.util.Collections;

	/// <summary>
	/// Wrapper class representing an TableDesign line address. A line is a row or column.<BR>
	/// In the execution result a line is a row or column.<BR>
	/// Lines can be used for arithmetic operations (subtraction or difference) to deliver
	/// TableDesignSemanticPoints.
	/// </summary>
	/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignTupleElement#createSubtraction(ITableDesignSemanticLine)
	/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignTuple#createSubtraction(ITableDesignSemanticLine)
	/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine#createDifference(ITableDesignSemanticLine) </seealso>
	public class TableDesignSemanticLine : TableDesignSemanticAddress, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine
	{

		/// <summary>
		/// Stand alone lines will need to find their own internal objects.
		/// In this case, we will create a holder to retrieve and remember them.
		/// </summary>
		private sealed class LineAddressRetriever : java.lang.Object, ITdAddressRetriever
		{

			/// <summary>
			/// Instantiates a new line address holder.
			/// </summary>
			/// <param name="tableDesignManager"> the table design manager </param>
			/// <param name="axis"> the axis </param>
			/// <param name="lineNumber"> the line number </param>
			public LineAddressRetriever(TableDesignManager tableDesignManager, TdAxis axis, int lineNumber)
			{
				// The address starts unresolved and is looked up from the matrix on the first
				// getAddress call.
				this.lineAddress = null;
				this.tableDesignManager = tableDesignManager;
				this.axis = axis;
				this.lineNumber = lineNumber;
			}

			/// <summary>
			/// The internal line address. This is retrieved via the matrix.
			/// </summary>
			internal ITdLineAddress lineAddress;

			/// <summary>
			/// The associated managerTD.
			/// </summary>
			private TableDesignManager tableDesignManager;

			/// <summary>
			/// The axis of the line location.
			/// </summary>
			private TdAxis axis;

			/// <summary>
			/// The line number.
			/// </summary>
			private int lineNumber;

			/// <summary>
			/// Gets the address. Retrieve the line address from the matrix if it is null.
			/// </summary>
			/// <returns> the address </returns>
			public ITdLineAddress getAddress()
			{
				if (lineAddress == null)
				{
					// The lookup needs a manager and engine; once it gives a non-null address,
					// that address is reused even if the matrix changes later. A null result is
					// not kept, so the next call looks it up again.
					lineAddress = tableDesignManager.getEngine().getMatrix().getLineAddress(axis, lineNumber);
				}
				return lineAddress;
			}

			/// <summary>
			/// Explicit interface implementation that lets the base class reach the typed getter
			/// through ITdAddressRetriever.
			/// </summary>
			ITdAddress ITdAddressRetriever.getAddress()
			{
				return getAddress();
			}
		}


		/// <summary>
		/// Instantiates a new line. Instantiated from the constructor, based on axis and line number.
		/// </summary>
		/// <param name="tableDesignManager"> the tableDesignManager </param>
		/// <param name="lineAddress"> the line address </param>
		public TableDesignSemanticLine(TableDesignManager tableDesignManager, ITdLineAddress lineAddress) : base(tableDesignManager, lineAddress)
		{
		}

		/// <summary>
		/// Instantiates a new line. This is a stand-alone line. In this case, the <tt>ITdLineAddress</tt>
		/// associated with this wrapper will be retrieved via the <tt>TdMatrix</tt>.
		/// This line address is retained in a <tt>LineAddressRetriever</tt>. </summary>
		/// <param name="tableDesignManager"> the managerTD </param>
		/// <param name="axis"> the axis </param>
		/// <param name="lineNumber"> the line number </param>
		public TableDesignSemanticLine(TableDesignManager tableDesignManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int lineNumber) : base(tableDesignManager, new LineAddressRetriever(tableDesignManager, axis, lineNumber))
		{
		}

		/// <summary>
		/// Constructor for characteristic lines whose members do not appear anywhere in the component structure.
		/// Allows a characteristic line to be uniquely identified apart from other characteristics of the same type.
		/// </summary>
		/// <param name="tableDesignManager"> the managerTD </param>
		/// <param name="characteristic"> the characteristic </param>
		public TableDesignSemanticLine(TableDesignManager tableDesignManager, IQvCharacteristic characteristic) : this(tableDesignManager, TdCharacteristicNatural.getInstance(characteristic))
		{
		}

		/// <summary>
		/// Gets the TableDesignSemanticLine for the given query view characteristic member.
		/// This uses the virtual element of a virtual member, otherwise a natural tuple element
		/// created from the characteristic member.
		/// </summary>
		/// <param name="tableDesignManager"> the manager ID </param>
		/// <param name="characteristicMember"> the characteristic member </param>
		/// <returns> the corresponding semantic line </returns>
		/// <seealso cref= TableDesignQvCharacteristicMemberVirtual </seealso>
		public static TableDesignSemanticLine getInstance(TableDesignManager tableDesignManager, IQvCharacteristicMember characteristicMember)
		{
			// Virtual members carry their own element, while every other member gets a natural
			// tuple element built from the member.
			if (characteristicMember is TableDesignQvCharacteristicMemberVirtual)
			{
				return new TableDesignSemanticLine(tableDesignManager, ((TableDesignQvCharacteristicMemberVirtual) characteristicMember).getVirtualElement());
			}
			else
			{
				return new TableDesignSemanticLine(tableDesignManager, AbstractTdTupleElementNatural.getInstance(characteristicMember));
			}
		}

		/// <summary>
		/// Gets the line locations contained in this object.
		/// </summary>
		/// <returns> the lines </returns>
		public virtual Set getLineLocations()
		{
			// The address is cast to a line address, which holds for every constructor of this
			// class.
			LineRangeContainer @is = ((ITdLineAddress) getAddress()).getLineLocation(getTableDesignManager().getEngine());
			// When the address has no line location, an empty set is returned instead of null, so
			// callers can always iterate the result.
			return (Set) (@is != null ? (object) @is.getLines() : Collections.emptySet());
		}

		/// <summary>
		/// Gets the line address type of the line. </summary>
		/// <returns> the line address tpye </returns>
		public virtual TdLineAddressType getLineAddressType()
		{
			return ((ITdLineAddress) getAddress()).getLineAddressType();
		}

		/// <summary>
		/// A line can be converted into a point. This is possible of the internal structure is a
		/// line point (i.e. a result header cell). This determines whether this is possible. </summary>
		/// <returns> whether the line can be converted into a point </returns>
		public virtual bool allowsConversionToPoint()
		{
			if (getAddress() is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks to see whether new lines can be added. This is only when the address is
		/// a natural element and is not a text control.
		/// </summary>
		/// <returns> true if lines can be added after this line </returns>
		public virtual bool allowsAddingLines()
		{
			// Both conditions must hold: the address is a natural element and it does not carry
			// the marker that forbids adding lines.
			if (getAddress() is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdElementNatural && !(getAddress() is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddingDissallowed))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets the line extent either as a width (column) or height (row). This can
		/// be applied interactively or existing lines.
		/// </summary>
		/// <param name="pixel"> the pixel extent </param>
		/// <returns> the <tt>TableDesignOperationLineExtent</tt> operation
		///       containing the information for the result display </returns>
		public virtual TableDesignOperationLineExtent setExtent(int pixel)
		{
			return new TableDesignOperationLineExtent(getTableDesignManager(), (ITdLineAddress) getAddress(), pixel);
		}

		/// <summary>
		/// Adds a line after the line. Position specifies whether these lines are semantically bound
		/// to the addressed line or ot. If a semantically bound line is positioned after an element
		/// with a measure sorting, then the summation line will be sorted after the new line.
		/// </summary>
		/// <param name="position"> the position </param>
		/// <returns> the semantic line with the new line </returns>
		public virtual TableDesignOperationAddLine addLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position)
		{
			// Same check as allowsAddingLines, so the cast to ITdElementNatural below cannot fail.
			if (!allowsAddingLines())
			{
				throw new java.lang.UnsupportedOperationException("No AddLine Capability - check allowsAddingLines()");
			}
			ITdElementNatural ap = (ITdElementNatural) getAddress();
			return TableDesignOperationAddLine.getInstance(ap, position, getTableDesignManager());
		}

		/// <summary>
		/// Converts a line to a point. This is possible if it is created from a individual head cell line point. </summary>
		/// <returns> the corresponding semantic point, or null if conversion is not possible </returns>
		public virtual TableDesignSemanticPoint toPoint()
		{
			ITdLineAddress address = (ITdLineAddress) getAddress();
			if (address is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint)
			{
				dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint linePoint = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint) address;
				// Conversion uses the manager's matrix information, so it needs a non-null
				// manager.
				return TableDesignSemanticPoint.getInstance(getTableDesignManager(), linePoint.toPoint(getTableDesignManager().getMatrixInformation()));
			}
			else
			{
				// Returns null instead of throwing when the address is not a line point;
				// allowsConversionToPoint reports this beforehand.
				return null;
			}
		}

		/// <summary>
		/// Creates a union by merging this line with another line.
		/// The second line must be ordered by the first line.
		/// </summary>
		/// <param name="secondLine"> the second line (must be ordered before/after first line / with no subtotal) </param>
		/// <returns> the resulting semantic point </returns>
		public virtual ITableDesignSemanticPoint merge(ITableDesignSemanticLine secondLine)
		{
			// Complementory operation - call the other method.
			if (secondLine is TableDesignOperationAddLine)
			{
				// An add-line operation handles the merge itself with the operands swapped, so
				// this line becomes its second operand.
				return ((TableDesignOperationAddLine)secondLine).mergeReverse(this);
			}

			ITdLineAddress secondAddress;
			if (secondLine is TableDesignSemanticLine)
			{
				secondAddress = (ITdLineAddress) ((TableDesignSemanticLine)secondLine).getAddress();
			}
			else
			{
				// Lines that are neither an add-line operation nor a TableDesignSemanticLine
				// cannot be merged.
				throw new java.lang.IllegalStateException("unimplemented line type");
			}
			// The point is built with this line first and the given line second; the order is
			// passed on unchanged.
			TdPointAddress returnPoint = new TdPointAddress((ITdLineAddress) getAddress(), secondAddress);
			return TableDesignSemanticPoint.getInstance(getTableDesignManager(), returnPoint);
		}

		/// <summary>
		/// Returns the context of the line address.
		/// </summary>
		/// <returns> the context</returns>
		public override ITableDesignContext getContext()
		{
			return ((ITdLineAddress) getAddress()).getContext(getTableDesignManager());
		}

		public override int hashCode()
		{
			ITdLineAddress address = (ITdLineAddress) getAddress();
			int prime = 31;
			int result = 1;
			// Matches the base hash, so a line and a base address with equal addresses hash the
			// same.
			result = prime * result + ((address == null) ? 0 : address.GetHashCode());
			return result;
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Comparison is handed to the add-line operation so that both directions of equals
			// give the same answer.
			if (obj is TableDesignOperationAddLine)
			{
				return obj.Equals(this);
			}
			// The other object must be a line here, which is narrower than the base class check.
			if (!(obj is TableDesignSemanticLine))
			{
				return false;
			}
			TableDesignSemanticLine other = (TableDesignSemanticLine) obj;
			ITdLineAddress address = (ITdLineAddress) getAddress();
			if (address == null)
			{
				if (other.getAddress() != null)
				{
					return false;
				}
			}
			else if (!address.Equals(other.getAddress()))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The explicit interface members forward to the public methods, which return the concrete
		/// operation and point types.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.setExtent(int p0)
		{
			return setExtent(p0);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.addLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition p0)
		{
			return addLine(p0);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.toPoint()
		{
			return toPoint();
		}
	}

}
