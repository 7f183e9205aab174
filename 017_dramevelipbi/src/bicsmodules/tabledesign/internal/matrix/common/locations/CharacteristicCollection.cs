/*
 * Builds, for each table axis, the ordered list of characteristics and presentations that occupy
 * the matrix's fixed header lines, plus lookup tables from each characteristic or presentation to
 * the line range it covers. The constructor prepares empty per-axis containers and then calls
 * initCharacteristics, which fills them from the matrix information and finishes with
 * adjustForScalingFactors and adjustForEmptyLines. Those two steps append special single-line
 * characteristics after the regular ones, so they must run last. The finished views are then
 * copied into a CharacteristicAddressList, and the public methods answer presence, axis, index and
 * line-range queries from the maps filled during construction.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	[ImplementsAttribute(new string[] {"dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.ICharacteristicCollectionInternal"})]
	public class CharacteristicCollection : java.lang.Object, ICharacteristicCollectionInternal, ICharacteristicCollection
	{
		// Per axis, the characteristics in header-line order; one characteristic may repeat, once
		// per line it occupies, so its size is the fixed line count of that axis.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private Map characteristicView;
		
		// Per axis, the presentation addresses in line order; synthesized presentations for
		// secondary characteristics in the universal-hierarchy case are not added here, only to
		// presentationLineRanges.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private Map presentationView;
		
		// Characteristics for which the matrix information reports zero presentations, collected
		// across all axes.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private Set noDisplayCharacteristics;
		
		// Per axis, a map from characteristic to its line range; in the regular case the range
		// spans its first through last line in characteristicView.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private Map characteristicLineRanges;
		
		// A single map over all axes, keyed by presentation address; each range carries its own
		// axis.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private HashMap presentationLineRanges;
		
		// Axis to special empty-line characteristic; an axis with no entry has no empty-line
		// marker.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private Map emptyCharacteristic;
		
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private IMatrixInformation matrixInformation;
		
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private ICharacteristicAddressList characteristicAddressList;
		
		
		// Fills the views and line-range maps axis by axis, choosing between the
		// universal-hierarchy layout and the regular one-line-per-presentation layout, then
		// appends special lines.
		[LineNumberTableAttribute(new byte[] {20, 112, 129, 116, 110, 116, 127, 3, 110, 124, 114, 14, 233, 69, 103, 131, 99, 124, 143, 105, 100, 228, 59, 233, 73, 116, 119, 105, 104, 57, 204, 102, 104, 112, 108, 102, 120, 120, 246, 58, 241, 73, 124, 127, 5, 104, 112, 110, 126, 101, 156, 248, 57, 20, 236, 76, 101, 104, 112, 121, 120, 254, 60, 241, 70, 115, 124, 107, 107, 255, 4, 61, 233, 4, 235, 160, 67, 102, 102})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void  initCharacteristics()
		{
			// Returning here also skips the scaling-factor and empty-line adjustments, so a
			// zero-size matrix keeps all views empty and emptyCharacteristic unset.
			if (matrixInformation.isZeroSizeMatrix())
			{
				return ;
			}
			{
				TdAxis[] axes = TdAxis.values();
				int axisCount = axes.Length;
				for (int axisIndex = 0; axisIndex < axisCount; axisIndex ++)
				{
					TdAxis axis = (TdAxis) axes[axisIndex];
					List naturalCharacteristics = matrixInformation.getCharacteristicsOnQueryView(axis);
					int numberOfFixedDimensions = dramevel.ip.bi.bicsmodules.tabledesign.util.TdUtilities.getMatrixFixedCount(matrixInformation.getQueryView(), ((TdAxis) axis), false);
					// Kept as 0 or 1; the universal layout is used only when the axis is a
					// universal hierarchy and has at least one fixed line.
					int isUniversalHierarchy = matrixInformation.isUniversalHierarchy(axis) &&  numberOfFixedDimensions > 0 ? 1 : 0;
					List presentations = matrixInformation.getPresentationsOnQueryView(axis);
					// Any characteristic with no presentations is marked no-display regardless of
					// which layout the axis uses.
					for (Iterator it = naturalCharacteristics.iterator(); it.hasNext();  )
					{
						ITdCharacteristicNatural c = (ITdCharacteristicNatural) it.next();
						if (matrixInformation.getNumberOfPresentations(c) == 0)
						{
							noDisplayCharacteristics.add(c);
						}
					}

					if (isUniversalHierarchy != 0)
					{
						// Picks the characteristic with the most characteristic presentations; the
						// strict comparison keeps the first one on ties and leaves it null when
						// every count is zero.
						int maxNumPresentations = 0;
						ITdCharacteristicNatural mostPresentationCharacteristic = null;
						for (Iterator it_1 = naturalCharacteristics.iterator(); it_1.hasNext();  )
						{
							ITdCharacteristicNatural naturalCharacteristic = (ITdCharacteristicNatural) it_1.next();
							int numberOfCharacteristicPresentations = matrixInformation.getNumberOfCharacteristicPresentations(naturalCharacteristic);
							if (numberOfCharacteristicPresentations > maxNumPresentations)
							{
								maxNumPresentations = numberOfCharacteristicPresentations;
								mostPresentationCharacteristic = naturalCharacteristic;
							}
						}

						matrixInformation.getCharacteristicsOnQueryView(axis).indexOf(mostPresentationCharacteristic);
						// The last characteristic on the query view fills every fixed line of
						// characteristicView; an empty characteristic list would make this index
						// -1 and fail.
						ITdCharacteristicNatural measureStructure = (ITdCharacteristicNatural) naturalCharacteristics.get(naturalCharacteristics.size() - 1);
						List presentationList = new ArrayList(maxNumPresentations);
						for (int m = 0; m < numberOfFixedDimensions; m ++)
						{
							((List) characteristicView.get(axis)).add(measureStructure);
						}

						int numNaturalCharacteristics = maxNumPresentations - 1;
						for (int i = 0; i < presentations.size(); i ++)
						{
							ITdPresentationAddress presentation = (ITdPresentationAddress) presentations.get(i);
							if (presentation is TdCharacteristicAttributePresentation)
							{
								numNaturalCharacteristics ++;
								presentationLineRanges.put(presentation, new TdLineRangeContainer(numNaturalCharacteristics, numNaturalCharacteristics, axis));
							}
							else
							{
								// Non-attribute presentations are kept only if they belong to the
								// chosen characteristic; their order here fixes their line numbers
								// below.
								if (presentation.getCharacteristic().Equals(mostPresentationCharacteristic))
								{
									((List) presentationList).add((ITdPresentationAddress) presentations.get(i));
								}
							}
						}

						for (Iterator it_2 = naturalCharacteristics.iterator(); it_2.hasNext();  )
						{
							ITdCharacteristicNatural c = (ITdCharacteristicNatural) it_2.next();
							((HashMap) characteristicLineRanges.get(axis)).put(c, new TdLineRangeContainer(0, numberOfFixedDimensions - 1, axis));
							for (int k = 0; k < ((List) presentationList).size(); k ++)
							{
								object apri = (ITdPresentationAddress) ((List) presentationList).get(k);
								// The chosen characteristic contributes its own presentation
								// addresses; every other characteristic gets a new address pairing
								// it with the same presentation, so both map to line k.
								if (c.Equals(mostPresentationCharacteristic))
								{
									((List) presentationView.get(axis)).add((ITdPresentationAddress) apri);
								}
								else
								{
									apri = new TdCharacteristicPresentation(c, ((ITdPresentationAddress) ((List) presentationList).get(k)).getPresentation());
								}

								presentationLineRanges.put(apri, new TdLineRangeContainer(k, k, axis));
							}
						}
					}
					else
					{
						// Regular layout: presentation j sits on line j, and its characteristic is
						// appended once per presentation, so repeats mark multiple lines.
						for (int j = 0; j < presentations.size(); j ++)
						{
							ITdPresentationAddress apri = (ITdPresentationAddress) presentations.get(j);
							((List) presentationView.get(axis)).add(apri);
							presentationLineRanges.put(apri, new TdLineRangeContainer(j, j, axis));
							((List) characteristicView.get(axis)).add(apri.getCharacteristic());
						}

						List list = (List) characteristicView.get(axis);
						for (Iterator it_3 = list.iterator(); it_3.hasNext();  )
						{
							ITdCharacteristicNatural o = (ITdCharacteristicNatural) it_3.next();
							int firstOccurrenceIndex = list.indexOf(o);
							int lastOccurrenceIndex = list.lastIndexOf(o);
							((HashMap) characteristicLineRanges.get(axis)).put(o, new TdLineRangeContainer(firstOccurrenceIndex, lastOccurrenceIndex, axis));
						}
					}
				}
			}

			// Scaling factors go first so the scaling line is counted in the fixed count before
			// the empty-line checks look at list sizes.
			adjustForScalingFactors();
			adjustForEmptyLines();
		}
		
		
		
		// Appends a scaling-factor line to the axis the matrix information names, at the index
		// just past the lines already on that axis.
		[LineNumberTableAttribute(new byte[] {121, 108, 102, 104, 173})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void  adjustForScalingFactors()
		{
			TdAxis axis = matrixInformation.getScalingFactorAxis();
			if (axis != null)
			{
				int @fixed = getFixedCount(axis);
				addSingleLineCharacteristic(axis, TdCharacteristicSpecial.SCALING_FACTOR, @fixed);
			}
		}
		
		
		// Records which axes get an empty-line characteristic and, for some of them, adds an
		// actual line for it.
		[LineNumberTableAttribute(new byte[] {160, 67, 102, 112, 117, 127, 31, 106, 111, 225, 60, 232, 72, 159, 22, 114, 106, 143, 119, 118, 115, 101, 239, 54, 236, 79})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void  adjustForEmptyLines()
		{
			// This local shadows the field of the same name, so the field is reached through this.
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial emptyCharacteristic = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY;
			// For a header-only matrix, the first axis with no lines whose opposite axis has more
			// than one gets an empty line at index 0, and the method returns without running the
			// row and column pass below.
			if (matrixInformation.hasMatrixOnlyHeader())
			{
				TdAxis[] axes = TdAxis.values();
				int axisCount = axes.Length;
				for (int axisIndex = 0; axisIndex < axisCount; axisIndex ++)
				{
					TdAxis axis = (TdAxis) axes[axisIndex];
					if (((List) characteristicView.get(axis)).size() == 0 && ((List) characteristicView.get(axis.opposite())).size() > 1)
					{
						addSingleLineCharacteristic(axis, emptyCharacteristic, 0);
						this.emptyCharacteristic.put(axis, emptyCharacteristic);
						return ;
					}
				}
			}

			// Rows are handled before columns, so an empty row axis is seen first when columns
			// decide between the two empty markers.
			for (Iterator it = Arrays.asList(new TdAxis[]{TdAxis.ROWS, TdAxis.COLUMNS}).iterator(); it.hasNext();  )
			{
				TdAxis axis = (TdAxis) it.next();
				if (matrixInformation.isEmptyAxis((TdAxis) axis))
				{
					// An empty axis gets a real line at index 0 as well as the marker.
					addSingleLineCharacteristic((TdAxis) axis, emptyCharacteristic, 0);
					this.emptyCharacteristic.put(axis, emptyCharacteristic);
				}
				else
				{
					// An invisible axis only gets a marker and no line; if another axis already
					// holds the plain empty marker, this one gets the alternative-axis marker so
					// the two stay distinct.
					if (matrixInformation.isInvisibleAxis((TdAxis) axis))
					{
						if (this.emptyCharacteristic.values().contains(emptyCharacteristic))
						{
							this.emptyCharacteristic.put(axis, TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS);
						}
						else
						{
							this.emptyCharacteristic.put(axis, emptyCharacteristic);
						}
					}
				}
			}
		}
		
		
		// Equals the number of entries in characteristicView for the axis, including special lines
		// already appended.
		[LineNumberTableAttribute(214)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual int getFixedCount(TdAxis axis)
		{
			return ((List) characteristicView.get(axis)).size();
		}
		
		
		// Adds a special characteristic as one line at the given index, paired with a
		// no-presentation address that shares the same range object, so both views and both maps
		// stay in step.
		[LineNumberTableAttribute(new byte[] {106, 105, 120, 153, 103, 120, 110})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void  addSingleLineCharacteristic(TdAxis axis, ITdCharacteristicNatural characteristic, int index)
		{
			TdLineRangeContainer lineRange = new TdLineRangeContainer(index, index, axis);
			((List) characteristicView.get(axis)).add(characteristic);
			((HashMap) characteristicLineRanges.get(axis)).put(characteristic, lineRange);
			TdCharacteristicNoPresentation noPresentationAddress = new TdCharacteristicNoPresentation(characteristic);
			((List) presentationView.get(axis)).add(noPresentationAddress);
			presentationLineRanges.put(noPresentationAddress, lineRange);
		}
		
		
		// Returns null when the characteristic has no range on this axis.
		[LineNumberTableAttribute(209)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private TdLineRangeContainer getCharacteristicLineRanges(TdAxis axis, ITdCharacteristicNatural characteristic)
		{
			return (TdLineRangeContainer) ((HashMap) characteristicLineRanges.get(axis)).get(characteristic);
		}
		
		
		// Creates the containers, fills them, then freezes the row and column views into arrays
		// for the address list.
		[LineNumberTableAttribute(new byte[] {9, 232, 38, 139, 235, 69, 139, 139, 139, 235, 70, 127, 19, 119, 119, 242, 61, 232, 72, 103, 102, 127, 32, 127, 33, 127, 33, 127, 33, 115})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public CharacteristicCollection(IMatrixInformation matrixInformation)
		{
			characteristicView = new AxisMap();
			presentationView = new AxisMap();
			noDisplayCharacteristics = new HashSet();
			characteristicLineRanges = new AxisMap();
			presentationLineRanges = new HashMap();
			emptyCharacteristic = new AxisMap();
			// Each container gets a fresh entry for both ROWS and COLUMNS; two maps are keyed by
			// axis.opposite(), which across the two iterations still covers both axes.
			for (Iterator it = Arrays.asList(new TdAxis[]{TdAxis.ROWS, TdAxis.COLUMNS}).iterator(); it.hasNext();  )
			{
				TdAxis axis = (TdAxis) it.next();
				this.characteristicLineRanges.put(axis.opposite(), new HashMap());
				this.characteristicView.put(axis.opposite(), new ArrayList());
				this.presentationView.put(axis, new ArrayList());
			}

			// matrixInformation must be set before initCharacteristics, which reads it throughout.
			this.matrixInformation = matrixInformation;
			initCharacteristics();
			// The arrays are taken after initialization, so they include the scaling-factor and
			// empty lines.
			ITdCharacteristicNatural[] rowCharacteristicView = (ITdCharacteristicNatural[]) ((List) characteristicView.get(TdAxis.ROWS)).toArray(new ITdCharacteristicNatural[((List) characteristicView.get(TdAxis.ROWS)).size()]);
			ITdCharacteristicNatural[] colCharacteristicView = (ITdCharacteristicNatural[]) ((List) characteristicView.get(TdAxis.COLUMNS)).toArray(new ITdCharacteristicNatural[((List) characteristicView.get(TdAxis.COLUMNS)).size()]);
			ITdPresentationAddress[] rowPresentationView = (ITdPresentationAddress[]) ((List) presentationView.get(TdAxis.ROWS)).toArray(new ITdPresentationAddress[((List) presentationView.get(TdAxis.ROWS)).size()]);
			ITdPresentationAddress[] colPresentationView = (ITdPresentationAddress[]) ((List) presentationView.get(TdAxis.COLUMNS)).toArray(new ITdPresentationAddress[((List) presentationView.get(TdAxis.COLUMNS)).size()]);
			this.characteristicAddressList = new CharacteristicAddressList((ITdCharacteristic[]) rowCharacteristicView, (ITdCharacteristic[]) colCharacteristicView, rowPresentationView, colPresentationView, matrixInformation);
		}
		
		
		
		[LineNumberTableAttribute(new byte[] {95, 98, 127, 4, 111, 103, 228, 61, 232, 70})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private int getTotalNumberOfPresentations(TdAxis axis)
		{
			int total = 1;
			for (Iterator it = matrixInformation.getCharacteristicsOnQueryView(axis).iterator(); it.hasNext();  )
			{
				ITdCharacteristicNatural naturalCharacteristic = (ITdCharacteristicNatural) it.next();
				int numberOfPresentations = matrixInformation.getNumberOfPresentations(naturalCharacteristic) - 1;
				if (numberOfPresentations > 0)
				{
					total += numberOfPresentations;
				}
			}

			return total;
		}
		
		
		public virtual ICharacteristicAddressList getCharacteristicList()
		{
			return characteristicAddressList;
		}
		
		// The returned list is a read-only wrapper over the internal list, so callers cannot
		// change the layout through it.
		[LineNumberTableAttribute(224)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual List /* <ITdCharacteristicNatural> */  getCharacteristicView(TdAxis axis)
		{
			return Collections.unmodifiableList((List) this.characteristicView.get(axis));
		}
		
		// Returns null for an axis with no empty-line marker.
		[LineNumberTableAttribute(229)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual ITdCharacteristicNatural getEmptyLineCharacteristic(TdAxis axis)
		{
			return (ITdCharacteristicNatural) this.emptyCharacteristic.get(axis);
		}
		
		
		// True for both the plain and the alternative-axis empty markers, including invisible axes
		// that were given no actual line.
		[LineNumberTableAttribute(234)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual bool hasEmptyLineCharacteristic(TdAxis axis)
		{
			return this.emptyCharacteristic.get(axis) != null;
		}
		
		
		[LineNumberTableAttribute(239)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual bool isCharacteristicNoDisplay(ITdCharacteristicNatural naturalCharacteristic)
		{
			return this.noDisplayCharacteristics.contains(naturalCharacteristic);
		}
		
		// Looks for a line range on any axis, so special characteristics added as lines also count
		// as present.
		[LineNumberTableAttribute(new byte[] {160, 130, 116, 124, 2, 232, 69})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual bool isPresent(ITdCharacteristicNatural characterisitic)
		{
			{
				TdAxis[] axes = TdAxis.values();
				int axisCount = axes.Length;
				for (int axisIndex = 0; axisIndex < axisCount; axisIndex ++)
				{
					TdAxis axis = (TdAxis) axes[axisIndex];
					if (((HashMap) characteristicLineRanges.get(axis)).containsKey(characterisitic))
					{
						return true;
					}
				}
			}
			return false;
		}
		
		
		// Matches keys in the shared presentation map, which includes synthesized presentations
		// and no-presentation addresses.
		[LineNumberTableAttribute(254)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual bool isPresent(ITdPresentationAddress presentationAddress)
		{
			return presentationLineRanges.containsKey(presentationAddress);
		}
		
		// An axis is returned when the characteristic has a line range there or, failing that,
		// when the query view lists it on that axis; null if neither holds on any axis.
		[LineNumberTableAttribute(new byte[] {160, 145, 116, 124, 130, 119, 226, 59, 232, 72})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual TdAxis getAxis(ITdCharacteristicNatural characterisitic)
		{
			{
				TdAxis[] axes = TdAxis.values();
				int axisCount = axes.Length;
				for (int axisIndex = 0; axisIndex < axisCount; axisIndex ++)
				{
					TdAxis axis = (TdAxis) axes[axisIndex];
					if (((HashMap) characteristicLineRanges.get(axis)).containsKey(characterisitic))
					{
						return axis;
					}

					if (matrixInformation.getCharacteristicsOnQueryView(axis).contains(characterisitic))
					{
						return axis;
					}
				}
			}
			return null;
		}
		
		// Returns the position in the query view's characteristic list for the first axis that
		// contains it, not a line number, and throws when no axis lists it.
		[LineNumberTableAttribute(new byte[] {160, 158, 116, 116, 104, 227, 61, 232, 70})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual int getCharacteristicIndex(ITdCharacteristicNatural naturalCharacteristic)
		{
			{
				TdAxis[] axes = TdAxis.values();
				int axisCount = axes.Length;
				for (int axisIndex = 0; axisIndex < axisCount; axisIndex ++)
				{
					TdAxis localAxis = (TdAxis) axes[axisIndex];
					int index = matrixInformation.getCharacteristicsOnQueryView(localAxis).indexOf(naturalCharacteristic);
					if (index != -1)
					{
						return index;
					}
				}
			}
			throw new java.lang.IllegalStateException("Only ask for the index if present");
		}
		
		
		// Returns the range from the first axis that has one, or null when the characteristic has
		// no lines.
		[LineNumberTableAttribute(new byte[] {160, 169, 116, 106, 103, 227, 61, 232, 70})]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer getCharacteristicLines(ITdCharacteristicNatural characteristic)
		{
			{
				TdAxis[] axes = TdAxis.values();
				int axisCount = axes.Length;
				for (int axisIndex = 0; axisIndex < axisCount; axisIndex ++)
				{
					TdAxis axis = (TdAxis) axes[axisIndex];
					TdLineRangeContainer lineRanges = getCharacteristicLineRanges(axis, characteristic);
					if (lineRanges != null)
					{
						return lineRanges;
					}
				}
			}
			return null;
		}
		
		// Returns null for an address that was never given lines.
		[LineNumberTableAttribute(294)]
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer getPresentationLines(ITdPresentationAddress presentationAddress)
		{
			return (TdLineRangeContainer) presentationLineRanges.get(presentationAddress);
		}
	}
}
