/*
 * Groups the still-unresolved filters of a set of data points by dimension and then by display,
 * and lays them out as a matrix with one row per dimension/display pair plus one header filter per
 * row. The nested dictionary is built on the first call to GetDictionary, GetCellMatrix or
 * GetHeaderMatrix and then kept, as are both matrices, so later changes to the filters are not
 * seen.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;

namespace dramevel.ip.bi.pioneer.core.asymmetric.resolver
{
	internal class MemberGridMatrixBuilder
	{
		// Dictionary of dictionaries. Different dimensions for entries in datapoints are mapped to different dictionaries.
		// Every dimension in combination with different displays are mapped to a Hashset so that each dimension can have n displays.
		// So it is a dictionary, where every dimension is mapped to a dictionary that maps each display of the dimension
		// to an (unlimited) hashset.
		private Dictionary<IDimension, Dictionary<IDisplay, HashSet<IFilter>>> _dictionaray;

		// 2d matrix representing the table of filters. 
		// Lines represent dimension/display combinations, columns represent cells.
		private IFilter[,] _cellMatrix;
		// Contains a dimenison and display combination for a line
		private IFilter[] _headerMatrix;
		
		private ICollection<IFilter> _filters;

		/// <summary>
		/// Flattens the filters of all data points into one list; the hash sets below then keep
		/// equal filters once per display.
		/// </summary>
		public MemberGridMatrixBuilder(ICollection<IDataPoint> datapoints)
		{
			var filters = new List<IFilter>();
			foreach (var datapoint in datapoints)
			{
				var datapointFilters = datapoint.Filters;
				filters.AddRange(datapointFilters);
			}
			_filters = filters;
		}
		
		public MemberGridMatrixBuilder(ICollection<IFilter> filters)
		{
			_filters = filters;
		}

		internal Dictionary<IDimension, Dictionary<IDisplay, HashSet<IFilter>>> GetDictionary()
		{
			if (_dictionaray == null)
			{
				BuildDictionary();
			}
			return _dictionaray;
		}

		private bool IsResolved(object item) {
			return ResolverBase.IsResolved (item);	
		}

		private void BuildDictionary()
		{
			_dictionaray = new Dictionary<IDimension, Dictionary<IDisplay, HashSet<IFilter>>>();
			foreach (var filter in _filters)
			{
				// Filters that are resolved themselves, or whose component is resolved, need no
				// member lookup and are left out.
				if (IsResolved(filter) || IsResolved(filter.Component)) {
					continue;
				}

				var dimension = filter.Dimension;
				var display = filter.Display;
				
				// Filters whose dimension is not yet resolved are not grouped at all.
				if (IsResolved(dimension))
				{
					Dictionary<IDisplay, HashSet<IFilter>> unresolvedMembersOfDimension;
					if (!_dictionaray.ContainsKey(dimension))
					{
						unresolvedMembersOfDimension = new Dictionary<IDisplay, HashSet<IFilter>>();
						_dictionaray.Add(dimension, unresolvedMembersOfDimension);
					}
					else
					{
						unresolvedMembersOfDimension = _dictionaray[dimension];
					}

					// A missing or blank display is filed under the display-key presentation and,
					// when the characteristic offers a text presentation, also under text, so the
					// same filter can land in two rows.
					if (display == null || String.IsNullOrWhiteSpace(display.Name))
					{
						AddFilterForDisplay(filter, new Display(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY),
							unresolvedMembersOfDimension);
					    var resolvableCharacteristic = dimension as IResolvableCharacteristic;
					    if (resolvableCharacteristic != null&&((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject)resolvableCharacteristic.BicsCharacteristic).getPresentations().contains((object) dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)) 
                        {
							AddFilterForDisplay(filter, new Display(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT),
							unresolvedMembersOfDimension);
						}
					}
					else
					{
						AddFilterForDisplay(filter, display, unresolvedMembersOfDimension);
					}
				}
			}
		}

		private static void AddFilterForDisplay(IFilter filter, IDisplay display, Dictionary<IDisplay, HashSet<IFilter>> unresolvedMembersOfDimension)
		{
			HashSet<IFilter> members;
			if (!unresolvedMembersOfDimension.ContainsKey(display))
			{
				members = new HashSet<IFilter>();
				unresolvedMembersOfDimension.Add(display, members);
			}
			else
			{
				members = unresolvedMembersOfDimension[display];
			}
			members.Add(filter);
		}

		internal IFilter[,] GetCellMatrix()
		{
			if (_cellMatrix == null)
			{
				BuildCellAndHeaderMatrix();
			}
			return _cellMatrix;
		}

		private void BuildCellAndHeaderMatrix()
		{
			if (_dictionaray == null)
			{
				BuildDictionary();
			}
			
			// The first pass counts rows, one per dimension/display pair, and columns, the total
			// number of filters over all pairs.
			var numberOfDimensionsDisplayCombinations = 0;
			var numberOfCells = 0;
			foreach (var dimensions in _dictionaray)
			{
				foreach (var displays in dimensions.Value)
				{
					numberOfDimensionsDisplayCombinations++;
					numberOfCells += displays.Value.Count;
				}
			}
			_cellMatrix = new IFilter[numberOfDimensionsDisplayCombinations, numberOfCells];
			_headerMatrix = new IFilter[numberOfDimensionsDisplayCombinations];

			// j is not reset per row, so each row's filters take their own run of columns: with
			// pairs holding 2 and 3 filters the matrix is 2x5, row 0 fills columns 0-1, row 1
			// fills columns 2-4, and every other cell stays null.
			var i = 0;
			var j = 0;
			foreach (var dimensionsDictionary in _dictionaray)
			{
				var dimensions = dimensionsDictionary.Key;
				foreach (var displaysDictionary in dimensionsDictionary.Value)
				{
					var display = displaysDictionary.Key;
					// The header filter carries only the dimension and display, with no component.
					_headerMatrix[i] = new Filter(dimensions, null, display);
					foreach (var filter in displaysDictionary.Value)
					{
						_cellMatrix[i, j] = filter;
						j++;
					}
					i++;
                }

			}
		}

		internal IFilter[] GetHeaderMatrix()
		{
			if (_headerMatrix == null)
			{
				BuildCellAndHeaderMatrix();
			}
			return _headerMatrix;
		}
	}
}
