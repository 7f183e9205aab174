using java.lang;
using java.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.matrix.impl;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common
{

	public class MatrixInformation : MatrixInformationSettings, IMatrixInformation
	{

		/// <summary>
		/// Stores for each axis whether a universal hierarchy is active on the opposite axis.
		/// </summary>
		private HashMap universalHierarchies;

		/// <summary>
		/// Stores the number of presentations of each characteristic.
		/// </summary>
		private Map numberOfPresentations;

		/// <summary>
		/// Stores the number of presentations of each characteristic in the result set.
		/// </summary>
		private Map numberOfCharacteristicPresentations;

		/// <summary>
		/// Stores characteristics that are on query view for each axis.
		/// </summary>
		private Map characteristicsOnQueryView;

		/// <summary>
		/// Stores presentations that are on query view for each axis.
		/// </summary>
		private Map presentationsOnQueryView;

		private IResultSet resultSet;

		private bool noDataArea;

		private int rowTupleCount;

		private int colTupleCount;

		private Integer fixedRowCount;

		private Integer fixedColCount;

		private Integer rowCount;

		private Integer colCount;

		private int rowCharCount;

		private int colCharCount;

		private IAddressLocations addressLocations;

		private TdMxGridMatrixEngine engine;

		public MatrixInformation(TableDesignManager tdm) : base(tdm)
		{
			universalHierarchies = new HashMap();
			numberOfPresentations = new HashMap();
			numberOfCharacteristicPresentations = new HashMap();
			characteristicsOnQueryView = new AxisMap();
			presentationsOnQueryView = new AxisMap();

			resultSet = ((IRsResultSetManagerSimple) queryView).getResultSet();
			// There is no data area as soon as either axis has no tuples, even if the other axis
			// has some. hasMatrixOnlyHeader needs both axes to be empty.
			noDataArea = resultSet.getRowsAxis().size() == 0 || resultSet.getColumnsAxis().size() == 0;

			foreach (TdAxis axis in TdAxis.values())
			{
				// The flag is stored under the opposite axis, so isUniversalHierarchy(axis)
				// reports whether a hierarchy is active on the other axis.
				universalHierarchies.put(axis.opposite(), Boolean.valueOf(queryView.getAxis(axis.toAxis()).isHierarchyActive()));
			}

			int rowTuple = resultSet.getAxis(TdAxis.ROWS.toAxis()).size();
			int colTuple = resultSet.getAxis(TdAxis.COLUMNS.toAxis()).size();

			// A negative tuple size from the result set is clamped to 0, so the cell counts below
			// never shrink under the fixed count.
			if (rowTuple < 0)
			{
				rowTupleCount = 0;
			}
			else
			{
				rowTupleCount = rowTuple;
			}
			if (colTuple < 0)
			{
				colTupleCount = 0;
			}
			else
			{
				colTupleCount = colTuple;
			}

			// This must run before CharacteristicCollection is built from this object and before
			// the character counts are read. Both depend on the filled maps.
			initCharacteristicsOnQueryView();

			CharacteristicCollection characteristics = new CharacteristicCollection(this);

			fixedRowCount = Integer.valueOf(characteristics.getFixedCount(TdAxis.ROWS));
			fixedColCount = Integer.valueOf(characteristics.getFixedCount(TdAxis.COLUMNS));

			// The cell count is the header lines, then the tuples, then the planning lines. For
			// example, 2 fixed rows, 10 row tuples and 1 planning line give 13 rows.
			rowCount = Integer.valueOf(fixedRowCount.intValue() + rowTupleCount + getPlanningLineCount(TdAxis.ROWS));
			colCount = Integer.valueOf(fixedColCount.intValue() + colTupleCount + getPlanningLineCount(TdAxis.COLUMNS));

			rowCharCount = getCharacteristicsOnQueryView(TdAxis.ROWS).size();
			colCharCount = getCharacteristicsOnQueryView(TdAxis.COLUMNS).size();

			// This is created last because it receives the fully set-up CharacteristicCollection
			// and this object.
			addressLocations = new AddressLocations(characteristics, this);
		}

		private void initCharacteristicsOnQueryView()
		{
			IQueryView queryView = getQueryView();

			foreach (TdAxis axis in TdAxis.values())
			{
				characteristicsOnQueryView.put(axis, new ArrayList());
				presentationsOnQueryView.put(axis, new ArrayList());

				IRestrictedModifiableList characteristics;

				if (axis == TdAxis.ROWS)
				{
					// The lists are crossed on purpose: the ROWS entry takes the characteristics
					// of the columns axis, and the COLUMNS entry takes those of the rows axis.
					// Every reader of characteristicsOnQueryView and presentationsOnQueryView
					// depends on this pairing.
					characteristics = queryView.getColumnsAxis().getCharacteristics();
				}
				else
				{
					characteristics = queryView.getRowsAxis().getCharacteristics();
				}

				for (int i = 0; i < ((List) characteristics).size(); i++)
				{
					IQvCharacteristic characteristic = (IQvCharacteristic) ((List) characteristics).get(i);

					ITdCharacteristicNatural tdCharacteristicNatural = TdCharacteristicNatural.getInstance(characteristic);

					// The map is keyed by the natural characteristic. getNumberOfPresentations and
					// getNumberOfCharacteristicPresentations unbox the value directly, so only
					// characteristics collected here may be looked up.
					numberOfPresentations.put(tdCharacteristicNatural, Integer.valueOf(TdUtilities.getResultSetPresentationSize(characteristic)));

					numberOfCharacteristicPresentations.put(tdCharacteristicNatural, Integer.valueOf(((List) characteristic.getResultSetPresentations()).size()));

					((List) characteristicsOnQueryView.get(axis)).add(tdCharacteristicNatural);

					// The characteristic's own presentations come first, then each attribute's
					// presentations, in attribute order. The list order follows this sequence.
					List characteristicPresentations = TdUtilities.getCharacteristicPresentations(characteristic);

					Iterator presentationIterator = characteristicPresentations.iterator();
					while (presentationIterator.hasNext())
					{
						((List) presentationsOnQueryView.get(axis)).add(new TdCharacteristicPresentation(tdCharacteristicNatural, (Presentation) presentationIterator.next()));
					}

					Iterator attributeIterator = ((List) characteristic.getResultSetAttributes()).iterator();
					while (attributeIterator.hasNext())
					{
						IQvAttribute attribute = (IQvAttribute) attributeIterator.next();
						IRestrictedModifiableList attributePresentations = attribute.getResultSetPresentations();

						Iterator enumerator = ((List) attributePresentations).iterator();
						while (enumerator.hasNext())
						{
							Presentation presentation = (Presentation) enumerator.next();
							((List) presentationsOnQueryView.get(axis)).add(TdCharacteristicAttributePresentation.getInstance(tdCharacteristicNatural, attribute, presentation));
						}
					}
				}
			}
		}

		/// <returns> a unmodifiable list with natural characteristics in the query view.
		///  @since 7.0 </returns>
		public override List getCharacteristicsOnQueryView(TdAxis axis)
		{
			return Collections.unmodifiableList((List) characteristicsOnQueryView.get(axis));
		}

		/// <param name="axis">
		///  the <tt>TdAxis</tt> </param>
		/// <returns> the fixed count on the <tt>TdAxis</tt>.
		///  @since 7.0 </returns>
		/// <exception cref="IllegalArgumentException">
		///           if axis is not ROWS or COLUMNS </exception>
		public override int getFixedCount(TdAxis axis)
		{
			if (axis == TdAxis.ROWS)
			{
				return fixedRowCount.intValue();
			}
			else if (axis == TdAxis.COLUMNS)
			{
				return fixedColCount.intValue();
			}
			throw new IllegalArgumentException();
		}

		/// <param name="axis">
		///  the <tt>TdAxis</tt> </param>
		/// <returns> the cell count on the <tt>TdAxis</tt>.
		///  @since 7.0 </returns>
		/// <exception cref="IllegalArgumentException">
		///           if axis is not ROWS or COLUMNS </exception>
		public override int getCellCount(TdAxis axis)
		{
			if (axis == TdAxis.ROWS)
			{
				return rowCount.intValue();
			}
			else if (axis == TdAxis.COLUMNS)
			{
				return colCount.intValue();
			}
			throw new IllegalArgumentException();
		}

		public override int subtractOneIfScaling(TdAxis axis, int number)
		{
			if (getScalingFactorAxis() == axis)
			{
				// Zero stays zero, so the scaling axis never yields a negative count.
				if (number == 0)
				{
					return 0;
				}
				return number - 1;
			}
			return number;
		}

		public override TdAxis getScalingFactorAxis()
		{
			return scalingFactorAxis;
		}

		/// <returns> <code>true</code> if the result set has neither rows nor columns, <code>false</code> otherwise.
		///  @since 7.0 </returns>
		public override bool hasMatrixOnlyHeader()
		{
			if (resultSet.getRowsAxis().size() == 0 && resultSet.getColumnsAxis().size() == 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		///  Checks if the axis has empty header or not
		/// </summary>
		/// <param name="axis"> </param>
		/// <returns> <code>true</code> if the axis has a visible header, <code>false</code> otherwise </returns>
		private bool isCharacteristicHeaderTextVisible(TdAxis axis)
		{
			IRestrictedModifiableList characteristics = queryView.getAxis(axis.toAxis()).getCharacteristics();

			if (((List) characteristics).size() == 0)
			{
				return false;
			}

			Iterator enumerator = ((List) characteristics).iterator();
			while (enumerator.hasNext())
			{
				IQvCharacteristic characteristic = (IQvCharacteristic) enumerator.next();

				if (hasTitle(characteristic))
				{
					return true;
				}
			}

			return false;
		}

		/// <returns> <code>true</code> if axis is empty, <code>false</code> otherwise.
		///  @since 7.0 </returns>
		public override bool isEmptyAxis(TdAxis axis)
		{
			// The axis that carries the scaling factor is never treated as empty.
			if (getScalingFactorAxis() == axis)
			{
				return false;
			}
			int oppositeSize = ((List) queryView.getAxis(axis.opposite().toAxis()).getCharacteristics()).size();
			int axisSize = ((List) queryView.getAxis(axis.toAxis()).getCharacteristics()).size();

			// An axis can only be empty when it has characteristics and the opposite axis has
			// none. Every other combination returns false.
			if (axisSize >= 1 && oppositeSize == 0)
			{
				if (this.isUniversalHierarchy(axis))
				{
					// Assigned universal hierarchies must not be empty.
					return false;
				}

				if (noDataArea)
				{
					return true;
				}

				// If every characteristic on the axis is a structure, the outcome depends only on
				// whether any header title would show.
				if (axisSize == queryView.getAxis(axis.toAxis()).countStructures())
				{
					// No natural characteristics. Only structures.
					return isCharacteristicHeaderTextVisible(axis);
				}

				// A natural characteristic with at least one result set presentation makes the
				// axis empty. With none, the method falls through to false.
				if (getNumberOfPresentations(axis) > 0)
				{
					return true;
				}
			}

			return false;
		}

		public override bool isUniversalHierarchy(TdAxis axis)
		{
			return ((Boolean) universalHierarchies.get(axis)).booleanValue();
		}

		private int getNumberOfPresentations(TdAxis axis)
		{
			int result = 0;

			Iterator enumerator = ((List) queryView.getAxis(axis.toAxis()).getCharacteristics()).iterator();
			while (enumerator.hasNext())
			{
				IQvCharacteristic dataCharacteristic = (IQvCharacteristic) enumerator.next();
				result += ((List) dataCharacteristic.getResultSetPresentations()).size();
			}

			return result;
		}

		private bool hasTitle(IQvCharacteristic characteristic)
		{
			int presentationsCount = ((List) characteristic.getResultSetPresentations()).size();

			// Check Structures
			if (characteristic.isStructure())
			{
				if (((IQvStructure) characteristic).containsKeyfigures())
				{
					// The title of a key figure structure also counts as visible without any
					// presentations, provided the scaling factor sits on the axis opposite the
					// structure.
					if (isKeyfigureStructureTitleVisible() && (presentationsCount > 0 || getScalingFactorAxis() == TdAxis.getAxis(characteristic.getAxis().getAxisName()).opposite()))
					{
						return true;
					}
				}
				else
				{
					if (isNonKeyfigureStructureTitleVisible() && presentationsCount > 0)
					{
						return true;
					}
				}
				return false;
			}

			// A natural characteristic has a title only when it has at least one result set
			// presentation.
			if (presentationsCount <= 0)
			{
				return false;
			}
			return true;
		}

		public override IQueryView getQueryView()
		{
			return queryView;
		}

		public override IAddressLocations getAddressLocations()
		{
			return addressLocations;
		}

		private static Axis getKeyFigureStructureAxis(IPivotTableSettings settings)
		{
			IQueryView queryView = settings.getQueryView();

			// Only the first structure that contains key figures is looked at. Null means the
			// query view has no such structure.
			for (int i = 0; i < ((List) queryView.getStructures()).size(); i++)
			{
				if (queryView.getStructure(i).containsKeyfigures())
				{
					IQvStructure structure = queryView.getStructure(i);

					if (((List) queryView.getRowsAxis().getCharacteristics()).contains(structure))
					{
						return Axis.ROWS;
					}
					if (((List) queryView.getColumnsAxis().getCharacteristics()).contains(structure))
					{
						return Axis.COLUMNS;
					}
					if (((List) queryView.getFreeAxis().getCharacteristics()).contains(structure))
					{
						return Axis.FREE;
					}

					// A key figure structure that is found on none of the rows, columns or free
					// axes ends here with an exception.
					throw new IllegalStateException();
				}
			}
			return null;
		}

		public override IResultSet getResultSet()
		{
			return resultSet;
		}

		public override TableDesignManager getTableDesignManager()
		{
			return tdm;
		}

		public override void setEngine(TdMxGridMatrixEngine engine)
		{
			this.engine = engine;
		}

		public override TdMxGridMatrixEngine getEngine()
		{
			return engine;
		}

		public override TdMatrixArea getMatrixArea(TdPoint inputPoint)
		{
			return TdMatrixArea.getMatrixArea(getFixedCount(TdAxis.ROWS), getFixedCount(TdAxis.COLUMNS), getCellCount(TdAxis.ROWS), getCellCount(TdAxis.COLUMNS), inputPoint);
		}

		public override int getSeparatorPosition(TdAxis axis)
		{
			return TdMatrixArea.getSeparatorPosition(getFixedCount(axis), axis);
		}

		public override int getFixedCountWithoutScaling(TdAxis axis)
		{
			return subtractOneIfScaling(axis, getFixedCount(axis));
		}

		/// <summary>
		/// Gives the <code>TupleCount</code> for the given axis
		/// </summary>
		/// <param name="axis"> </param>
		/// <returns> tuples count </returns>
		/// <exception cref="IllegalArgumentException"> If axis is not ROWS or COLUMNS </exception>
		public override int getTupleCount(TdAxis axis)
		{
			if (axis == TdAxis.ROWS)
			{
				return rowTupleCount;
			}
			else if (axis == TdAxis.COLUMNS)
			{
				return colTupleCount;
			}
			throw new IllegalArgumentException();
		}

		/// <summary>
		/// Gives the Characteristics Count
		/// </summary>
		/// <param name="axis"> </param>
		/// <returns> characteristics count
		///  </returns>
		/// <exception cref="IllegalArgumentException"> If axis is not ROWS or COLUMNS </exception>
		public override int getCharacteristicsCount(TdAxis axis)
		{
			if (axis == TdAxis.ROWS)
			{
				return rowCharCount;
			}
			else if (axis == TdAxis.COLUMNS)
			{
				return colCharCount;
			}
			throw new IllegalArgumentException();
		}

		public override bool isScalingFactorOnHeader()
		{
			return scalingFactorAxis != null;
		}

		/// <returns> <code>true</code> if there is no data area (for example two empty axes), <code>false</code> otherwise.
		///  @since 7.0 </returns>
		public override bool hasNoDataArea()
		{
			return noDataArea;
		}

		/// <summary>
		/// Returns if the <tt>TdAxis</tt> has no data area.
		/// </summary>
		/// <param name="axis">
		///  the <tt>TdAxis</tt> </param>
		/// <returns> <code>true</code> if <tt>TdAxis</tt> has no data area, <code>false</code> otherwise.
		///  @since 7.0 </returns>
		public override bool hasNoDataArea(TdAxis axis)
		{
			return noDataArea;
		}

		/// <returns> <code>true</code> if the size is zero for columns and rows, <code>false</code> otherwise
		///  </returns>
		public override bool isZeroSizeMatrix()
		{
			if (hasMatrixOnlyHeader())
			{
				// The matrix has zero size only when both axes are empty and neither axis would
				// show a header title.
				if (!isCharacteristicHeaderTextVisible(TdAxis.ROWS) && !isCharacteristicHeaderTextVisible(TdAxis.COLUMNS))
				{
					return true;
				}
			}
			return false;
		}

		/// <param name="axis">
		///  the <tt>TdAxis</tt> </param>
		/// <returns> <code>true</code> if the <tt>TdAxis</tt> has no opposite axis and is not empty, <code>false</code> otherwise.
		///  @since 7.0 </returns>
		public override bool isInvisibleAxis(TdAxis axis)
		{
			int oppositeSize = ((List) queryView.getAxis(axis.opposite().toAxis()).getCharacteristics()).size();
			// The axis is invisible when the opposite axis holds no characteristics and
			// isEmptyAxis reports it as not empty.
			if (oppositeSize == 0 && !isEmptyAxis(axis))
			{
				return true;
			}

			return false;
		}

		/// <param name="address">
		///  the <tt>ITdAddress</tt> </param>
		/// <returns> <code>true</code> if the <tt>ITdAddress</tt> is visible, <code>false</code> otherwise. </returns>
		public override bool isVisibleAddress(ITdAddress address)
		{
			ITdLineAddress thatLineAddress = null;
			ITdLineAddress lineAddress;
			// Line addresses are checked as they are. A point address is split into a primary and
			// a secondary line. Any other kind of address throws.
			if (address is ITdLineAddress)
			{
				lineAddress = (ITdLineAddress) address;
			}
			else if (address is ITdPointAddress)
			{
				ITdPointAddress pointAddress = (ITdPointAddress) address;
				lineAddress = pointAddress.getPrimaryLine(this);
				thatLineAddress = pointAddress.getSecondaryLine(this);
			}
			else
			{
				throw new IllegalStateException();
			}

			{
				// Universal hierarchy check
				foreach (TdAxis axis in TdAxis.values())
				{
					if (this.isUniversalHierarchy(axis))
					{
						// While any universal hierarchy is active, the scaling factor line is
						// always visible.
						if (lineAddress == TdCharacteristicSpecial.SCALING_FACTOR)
						{
							return true;
						}

						if (thatLineAddress != null && thatLineAddress is ITdCharacteristicNatural && thatLineAddress.getAxis(this) == axis)
						{
							ITdCharacteristicNatural natural = (ITdCharacteristicNatural) thatLineAddress;
							if (natural.isHierarchyAssigned(getQueryView()))
							{
								// For a secondary line on a natural characteristic with an
								// assigned hierarchy, the point stays visible only in two cases:
								// the characteristic is the last natural one on the axis and the
								// line is not a tuple result, or the line is a tuple result on the
								// first characteristic of the axis.
								if (!((Object) getAddressLocations().getLastNaturalCharacteristic(axis)).Equals(natural) || lineAddress.getLineAddressType() == TdLineAddressType.TUPLE_RESULT)
								{
									bool firstResult = lineAddress.getLineAddressType() == TdLineAddressType.TUPLE_RESULT && ((Object) thatLineAddress).Equals(getAddressLocations().getCharacteristicsOnQueryView(axis).get(0));
									if (!firstResult)
									{
										return false;
									}
								}
							}
						}

						// Presentation addresses on the hierarchy axis stay visible, and this
						// check comes before the natural-characteristic checks that follow.
						if (thatLineAddress != null && thatLineAddress is ITdPresentationAddress && thatLineAddress.getAxis(this) == axis)
						{
							return true;
						}

						// Header lines of natural characteristics on the hierarchy axis are
						// hidden. This also applies to add-line operations that target such a
						// characteristic.
						if (lineAddress is ITdCharacteristicNatural && ((ICharacteristicCollection) getAddressLocations()).getAxis((ITdCharacteristicNatural) lineAddress) == axis)
						{
							return false;
						}

						if (lineAddress is TdOperationAddLineCharacteristic && ((ICharacteristicCollection) getAddressLocations()).getAxis((ITdCharacteristicNatural) ((TdOperationAddLineCharacteristic) lineAddress).getAddress()) == axis)
						{
							return false;
						}

						// Result tuple elements are left out of this check, so result lines stay
						// visible.
						if (lineAddress is ITdTupleElementNatural && !(lineAddress is TdTupleElementResult))
						{
							ITdCharacteristicNatural natural = ((ITdTupleElementNatural) lineAddress).getCharacteristic();
							TdAxis ax = ((ICharacteristicCollection) getAddressLocations()).getAxis(natural);
							if (ax == axis)
							{
								if (!((Object) natural).Equals(getAddressLocations().getLastNaturalCharacteristic(ax)))
								{
									// only the last tuple element is visible
									return false;
								}
							}
						}
					}
				}
			}

			return true;
		}

		public override int getNumberOfPresentations(ITdCharacteristicNatural characteristicNatural)
		{
			return ((Integer) numberOfPresentations.get(characteristicNatural)).intValue();
		}

		public override int getNumberOfCharacteristicPresentations(ITdCharacteristicNatural characteristicNatural)
		{
			return ((Integer) numberOfCharacteristicPresentations.get(characteristicNatural)).intValue();
		}

		/// <returns> an unmodifiable list with <tt>ITdPresentationAddress</tt> in the query view.
		///  @since 7.0 </returns>
		public override List getPresentationsOnQueryView(TdAxis axis)
		{
			return Collections.unmodifiableList((List) presentationsOnQueryView.get(axis));
		}

		/// <summary>
		/// Converts the given point to a cell point. For a virtual clipping matrix, the scroll position is added to coordinates outside the fixed area.
		///  </summary>
		/// <param name="x"> </param>
		/// <param name="y">
		/// @since 5.16 </param>
		public override TdPoint getPointInternal(IMxGridMatrix matrix, int x, int y)
		{
			// A maximum of -1 scrollable rows skips the conversion, and the point is kept as
			// given.
			if (matrix is MxGridVirtualClipping && ((MxGridVirtualClipping) matrix).getMaxVisibleScrollableRows() != -1)
			{
				// Only coordinates past the fixed area are shifted by the scroll position. For
				// example, with 2 fixed columns and horizontal position 5, x = 3 becomes 8 while x
				// = 1 stays 1.
				int column = x < matrix.getFixedColumnsCount() ? x : x + ((MxGridVirtualClipping) matrix).getHorizontalPosition();
				int row = y < matrix.getFixedRowsCount() ? y : y + ((MxGridVirtualClipping) matrix).getVerticalPosition();
				x = column;
				y = row;
			}

			return new TdPoint(x, y);
		}

	}

}
