using System;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core
{
	
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using IAddressLocations = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.IAddressLocations;
	using ICharacteristicCollection = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ICharacteristicCollection;
	using ITupleCollection = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ITupleCollection;
	using AxisMap = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap;
	using ITdCharacteristicNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural;
	using ITdPresentationAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress;
	using ITdTupleElementNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural;
	using TdTupleElementResult = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult;
	using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;


	/// <summary>
	/// A class extended by engines that wraps presentation and natural tuple and addressing functionality.
	/// It provides mechanism to map natural tuple and characteristic form the locator to presentation tuple and characteristic and its corresponding positions.
	/// 
	/// Note: Multi-structures are not handled in this class.
	/// </summary>
	public abstract class TdEngineNaturalBase : java.lang.Object
	{

		/// <summary>
		/// Map that holds corresponding presentation and natural characteristic specific indices </summary>
		private AxisMap characteristicLineRangeCache; // AxisMap<TdAxis, HashMap<ITdCharacteristicNatural, TdLineRangeContainer>>

		/// <summary>
		/// Map that holds corresponding presentation and natural presentation addresses specific indices </summary>
		private HashMap presentationLineRangeCache;

		/// <summary>
		/// Map that holds corresponding presentation and natural tuple elements specific indices </summary>
		private AxisMap tupleLineRangeCache; // AxisMap<TdAxis, HashMap<ITdTupleElementNatural, TdLineRangeContainer>>

		private HashMap resultLinesIncludingSpansCache;

		private HashMap groupLineRangeCache;

		/// <summary>
		/// Module used to access natural lines </summary>
		private IAddressLocations locatorNaturalModule;

		/// <summary>
		/// Constructor
		/// 
		/// Provide instance of locator natural module.
		/// </summary>
		public TdEngineNaturalBase(IAddressLocations addressLocations)
		{
			// initialize all members

			this.characteristicLineRangeCache = new AxisMap();
			// Presentation, group and result caches are flat maps shared by all axes.
			this.presentationLineRangeCache = new HashMap();
			this.tupleLineRangeCache = new AxisMap();
			this.resultLinesIncludingSpansCache = new HashMap();
			this.groupLineRangeCache = new HashMap();
			// Each axis gets its own map up front, so the lookups and clearCache can cast
			// get(axis) to HashMap without a null check.
			foreach (TdAxis axis in TdAxis.values())
			{
				tupleLineRangeCache.put(axis, new HashMap());
				characteristicLineRangeCache.put(axis, new HashMap());
			}
			groupLineRangeCache.putAll(new HashMap());

			// The locator is the single source of presence checks, axes and raw lines for every
			// lookup in this class.
			this.locatorNaturalModule = addressLocations;
		}

		/// <summary>
		/// Get the line indices for a given natural characteristic
		/// </summary>
		/// <param name="characteristic">
		///            Natural characteristic </param>
		/// <returns> TdProjectionLines Line indices coresponding to the natural characteristic </returns>
		/// <exception cref="TdEngineException"> </exception>
		public virtual TdLineRangeContainer getGroupLines(ITdCharacteristicNatural characteristic)
		{
			// Presence is checked with the locator before the cache is consulted. An element the
			// locator no longer knows yields null even if an entry for it is still cached.
			if (isPresent(characteristic))
			{
				return getGroupLineRangeContainer(characteristic);
			}

			return null;
		}

		/// <summary>
		/// Get the line indices for a given natural tuple element.
		/// </summary>
		/// <param name="naturalTupleElement">
		///            Natural tuple element </param>
		/// <returns> TdProjectionLines Line indices coresponding to the natural tuple element </returns>
		/// <exception cref="TdEngineException"> </exception>
		public virtual TdLineRangeContainer getTupleElementLines(ITdTupleElementNatural naturalTupleElement)
		{

			// Absent elements give null rather than an exception; callers must handle null.
			if (isPresent(naturalTupleElement))
			{
				// the locator module has always full line ranges because it cannot adress subsets of lines.
				return getLineRangeContainer(naturalTupleElement);
			}
			return null;
		}

		/// <summary>
		/// Check if the corresponding natural tuple element exists.
		/// 
		/// If so it is part of the presentation structure.
		/// </summary>
		public virtual bool isPresent(ITdTupleElementNatural naturalTupleElement)
		{
			return locatorNaturalModule.isPresent(naturalTupleElement);
		}

		/// <summary>
		/// Get the line indices for a given natural characteristic
		/// </summary>
		/// <param name="characteristic">
		///            Natural characteristic </param>
		/// <returns> TdProjectionLines Line indices coresponding to the natural characteristic </returns>
		/// <exception cref="TdEngineException"> </exception>
		public virtual TdLineRangeContainer getCharacteristicLines(ITdCharacteristicNatural characteristic)
		{
			if (isPresent(characteristic))
			{
				return getLineRangeContainer(characteristic);
			}

			return null;
		}

		/// <summary>
		/// Get the line indices for a given natural characteristic and a specific line number
		/// </summary>
		/// <param name="characteristic">
		///            Natural characteristic </param>
		/// <param name="lineNumber">
		///            The line which should be included (no range) </param>
		/// <returns> TdLineRangeContainer Line indices corresponding to the natural characteristic </returns>
		/// <exception cref="TdEngineException"> </exception>
		public virtual TdLineRangeContainer getCharacteristicLines(ITdCharacteristicNatural characteristic, int lineNumber)
		{
			if (isPresent(characteristic))
			{
				TdLineRangeContainer container = getLineRangeContainer(characteristic);
				if (container == null)
				{
					return null;
				}
				// The result covers only the range that contains lineNumber, wrapped in a new
				// container. The cached full container is left untouched, so later calls still see
				// every range.
				return new TdLineRangeContainer(container.getLineRange(lineNumber));
			}

			return null;
		}

		/// <summary>
		/// Check if the corresponding natural characteristic exists. If so it is part of the presentation structure.
		/// </summary>
		public virtual bool isPresent(ITdCharacteristicNatural characteristic)
		{
			return locatorNaturalModule.isPresent(characteristic);
		}

		/// <summary>
		/// Get the spanning lines for a natural result element
		/// 
		/// @return
		/// </summary>
		public virtual TdLineRangeContainer getResultLinesIncludingSpans(TdTupleElementResult resultElement)
		{
			if (isPresent(resultElement))
			{
				return getResultLineRangeContainerIncludingSpans(resultElement);
			}
			return null;
		}

		/// <summary>
		/// Get the line indices for a given natural presentation address
		/// </summary>
		/// <param name="presentationAddress">
		///            Natural presentation address </param>
		/// <returns> TdProjectionLines Line indices coresponding to the natural presentation address </returns>
		/// <exception cref="TdEngineException"> </exception>
		public virtual TdLineRangeContainer getPresentationLines(ITdPresentationAddress presentationAddress)
		{
			if (isPresent(presentationAddress))
			{
				return getLineRangeContainer(presentationAddress);
			}
			return null;
		}

		/// <summary>
		/// Same as getResultCharacteristics, but optimizes access and omits iteration over results causing an exception if not found.
		/// </summary>
		/// <param name="resultElement">
		///            Natural result </param>
		/// <returns> Natural characteristics </returns>
		/// <exception cref="TdEngineBaseException">
		///             Result element not found </exception>
		protected internal virtual HashSet getResultCharacteristics(TdTupleElementResult resultElement)
		{
			// This delegates directly to the locator; no caching is applied to result
			// characteristics.
			return locatorNaturalModule.getResultCharacteristics(resultElement);
		}

		/// <summary>
		/// Get the line indices for a given natural tuple element with a specific line number.
		/// </summary>
		/// <param name="naturalTupleElement">
		///            Natural tuple element </param>
		/// <param name="lineNumber">
		///            The line that is responsible for determining subset ranges </param>
		/// <returns> TdLineRangeContainer Line indices coresponding to the natural tuple element </returns>
		/// <exception cref="TdEngineException"> </exception>
		internal virtual TdLineRangeContainer getTupleElementLines(ITdTupleElementNatural naturalTupleElement, int lineNumber)
		{
			if (isPresent(naturalTupleElement))
			{
				TdLineRangeContainer elementLines = getLineRangeContainer(naturalTupleElement);
				if (elementLines == null)
				{
					return null;
				}
				// Only the subset range selected by lineNumber is returned. The cached container
				// itself is never narrowed.
				return new TdLineRangeContainer(elementLines.getLineRange(lineNumber));
			}
			return null;
		}

		/// <summary>
		/// Kindly called from sub classses in getTupleElementLines and getGroupLines to convert line indices from locator to engine </summary>
		internal abstract TdLineRangeContainer adjustTupleLines(TdLineRangeContainer lines, int tupleIndex);

		/// <summary>
		/// Kindly called from sub classses in getCharacteristicLines to convert line indices from locator to engine </summary>
		internal abstract TdLineRangeContainer adjustCharacteristicLines(TdLineRangeContainer lines);

		/// <summary>
		/// Get the spanning lines for a natural result element
		/// 
		/// @return
		/// </summary>
		private TdLineRangeContainer getResultLineRangeContainerIncludingSpans(TdTupleElementResult resultElement)
		{

			TdLineRangeContainer lines = null;
			foreach (TdAxis axis in TdAxis.values())
			{
				lines = (TdLineRangeContainer) resultLinesIncludingSpansCache.get(resultElement);
				if (lines != null)
				{
					break;
				}
			}
			if (lines == null)
			{
				TdLineRangeContainer linesFromLocator = locatorNaturalModule.getTupleElementResultLinesIncludingSpans(resultElement);
				if (linesFromLocator == null)
				{
					return null;
				}
				// Result elements (including spans) are only defined for a least one tuple component

				// adjust the line indices for the engine
				lines = adjustTupleLines(linesFromLocator, locatorNaturalModule.getCharacteristsicIndex(resultElement));
				// Only adjusted engine lines are cached. A null result from the locator is never
				// cached, so a missing element is asked for again on every call.
				resultLinesIncludingSpansCache.put(resultElement, lines);
			}
			return lines;


		}

		private TdLineRangeContainer getLineRangeContainer(ITdTupleElementNatural naturalTupleElement)
		{
			TdLineRangeContainer lines = null;
			foreach (TdAxis axis in TdAxis.values())
			{
				// Every axis map is searched because the caller passes no axis. The first hit
				// wins, so an element cached under two axes resolves to the one that comes first
				// in TdAxis.values().
				lines = (TdLineRangeContainer) ((HashMap) tupleLineRangeCache.get(axis)).get(naturalTupleElement);
				if (lines != null)
				{
					break;
				}
			}
			if (lines == null)
			{
				TdLineRangeContainer linesFromLocator = locatorNaturalModule.getTupleElementLines(naturalTupleElement);
				if (linesFromLocator == null)
				{
					// Returning before caching keeps null out of the map. A cached null would be
					// indistinguishable from a miss anyway.
					return null;
				}

				// adjust the line indices for the engine
				lines = adjustTupleLines(linesFromLocator, locatorNaturalModule.getCharacteristsicIndex(naturalTupleElement));
				((HashMap) tupleLineRangeCache.get(linesFromLocator.getAxis())).put(naturalTupleElement, lines);
			}
			return lines;
		}

		private TdLineRangeContainer getLineRangeContainer(ITdCharacteristicNatural characteristic)
		{
			TdLineRangeContainer lines = null;
			foreach (TdAxis axis in TdAxis.values())
			{
				// Every axis map is searched, as for tuple elements. An entry is only ever written
				// under the axis of the container the locator returned.
				lines = (TdLineRangeContainer) ((HashMap) characteristicLineRangeCache.get(axis)).get(characteristic);
				if (lines != null)
				{
					break;
				}
			}
			if (lines == null)
			{
				TdLineRangeContainer linesFromLocator = locatorNaturalModule.getCharacteristicLines(characteristic);
				if (linesFromLocator == null)
				{
					return null;
				}
				// Characteristics are only defined for a single tuple component

				// adjust the line indices for the engine
				lines = adjustCharacteristicLines(linesFromLocator);
				((HashMap) characteristicLineRangeCache.get(linesFromLocator.getAxis())).put(characteristic, lines);
			}

			return lines;
		}

		/// <summary>
		/// Check if the corresponding natural presentation address exists.
		/// 
		/// If so it is part of the presentation structure.
		/// </summary>
		private bool isPresent(ITdPresentationAddress presentationAddress)
		{
			return locatorNaturalModule.isPresent(presentationAddress);
		}

		private TdLineRangeContainer getLineRangeContainer(ITdPresentationAddress presentationAddress)
		{
			TdLineRangeContainer lines = null;
			for (int i = 0; i < TdAxis.values().Length; i++)
			{
				lines = (TdLineRangeContainer) presentationLineRangeCache.get(presentationAddress);
				if (lines != null)
				{
					break;
				}
			}
			if (lines == null)
			{
				TdLineRangeContainer linesFromLocator = locatorNaturalModule.getPresentationLines(presentationAddress);
				if (linesFromLocator == null)
				{
					return null;
				}
				// adjust the line indices for the engine
				lines = adjustCharacteristicLines(linesFromLocator);
				presentationLineRangeCache.put(presentationAddress, lines);
			}

			return lines;
		}

		private TdLineRangeContainer getGroupLineRangeContainer(ITdCharacteristicNatural characteristic)
		{
			// Group lines have no per-axis map, so a single lookup is enough.
			TdLineRangeContainer lines = (TdLineRangeContainer) groupLineRangeCache.get(characteristic);
			if (lines == null)
			{
				TdLineRangeContainer linesFromLocator = locatorNaturalModule.getGroupLines(characteristic);
				if (linesFromLocator == null)
				{
					return null;
				}
				// adjust the line indices for the engine
				lines = adjustTupleLines(linesFromLocator, locatorNaturalModule.getCharacteristsicIndex(characteristic));
				groupLineRangeCache.put(characteristic, lines);
			}

			return lines;
		}

		/// <summary>
		/// Clear all cache variables
		/// </summary>
		public virtual void clearCache(TdAxis axis)
		{
			((HashMap) characteristicLineRangeCache.get(axis)).clear();
			presentationLineRangeCache.clear();
			((HashMap) tupleLineRangeCache.get(axis)).clear();
			groupLineRangeCache.clear();
			// The presentation, group and result caches are not keyed by axis, so clearing one
			// axis empties them entirely; later lookups for the other axis refetch from the
			// locator and adjust again.
			resultLinesIncludingSpansCache.clear();
		}

		/// <summary>
		/// @param characteristic
		/// @return </summary>
		/// <exception cref="TdEngineBaseException"> </exception>
		public virtual TdLineRangeContainer getUnadjustedCharacteristicLines(ITdCharacteristicNatural characteristic)
		{
			// This bypasses both the cache and the engine adjustment and returns raw locator line
			// indices. Do not mix its results with the adjusted ones.
			return locatorNaturalModule.getCharacteristicLines(characteristic);
		}

		/// <summary>
		/// @param naturalTupleElement
		/// @return
		/// @throws TdEngineBaseException </summary>
		public virtual TdLineRangeContainer getUnadjustedTupleElementLines(ITdTupleElementNatural naturalTupleElement)
		{
			// These are raw locator lines: unadjusted and not cached.
			return locatorNaturalModule.getTupleElementLines(naturalTupleElement);
		}

		/// <summary>
		/// @param lines
		/// @return </summary>
		internal abstract TdLineRangeContainer adjustGroupLines(TdLineRangeContainer lines);

		/// <summary>
		/// @param characteristic
		/// @return
		/// @throws TdEngineBaseException </summary>
		public virtual TdLineRangeContainer getUnadjustedGroupLines(ITdCharacteristicNatural characteristic)
		{
			// These are raw locator group lines, before adjustTupleLines is applied.
			return locatorNaturalModule.getGroupLines(characteristic);
		}

		/// <summary>
		/// Get the line indices for a given natural characteristic with a specific line number
		/// </summary>
		/// <param name="characteristic">
		///            Natural characteristic </param>
		/// <param name="lineNumber">
		///            The line that is responsible for determining subset ranges </param>
		/// <returns> TdProjectionLines Line indices coresponding to the natural characteristic </returns>
		/// <exception cref="TdEngineException"> </exception>
		public virtual TdLineRangeContainer getGroupLines(ITdCharacteristicNatural characteristic, int lineNumber)
		{
			if (isPresent(characteristic))
			{
				TdLineRangeContainer groupLines = getGroupLineRangeContainer(characteristic);
				if (groupLines == null)
				{
					return null;
				}
				// The subset is taken from the adjusted group lines, so lineNumber must be an
				// engine line index, not a locator index.
				return new TdLineRangeContainer(groupLines.getLineRange(lineNumber));
			}

			return null;
		}

		/// <summary>
		/// @param naturalCharacteristic
		/// @return </summary>
		/// <exception cref="TdEngineBaseException"> </exception>
		public virtual TdAxis getAxis(ITdCharacteristicNatural naturalCharacteristic)
		{
			// The axis is taken from the locator, not from the caches.
			return locatorNaturalModule.getAxis(naturalCharacteristic);
		}

		/// <summary>
		/// @param naturalTupleElement
		/// @return
		/// @throws TdEngineBaseException </summary>
		public virtual TdAxis getAxis(ITdTupleElementNatural naturalTupleElement)
		{
			return locatorNaturalModule.getAxis(naturalTupleElement);
		}

	}

}
