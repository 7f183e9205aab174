/*
 * Groups the data points held by a set of specifiers in three ways: by data source, into clusters
 * of compatible points, and by merging equal points into one shared instance. The data-source
 * dictionary is built on first use and then cached, so later changes to the specifiers' points do
 * not reach it. ConsolidateDataPoints rewrites each specifier's DataPoint. Running it before the
 * dictionary is built lets the grouping methods see the merged instances, while a dictionary built
 * earlier keeps the old ones.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	public class DataPointDefinitonGrouper
	{
		private IEnumerable<IDataPointSpecifier> _specifiers;
		/// <summary>
		/// Maps each data source to its points; keys match through IDataSource equality.
		/// </summary>
		private Dictionary<IDataSource, ICollection<IDataPoint>> _dataSourceDictionary;

		public DataPointDefinitonGrouper(IEnumerable<IDataPointSpecifier> specifiers)
		{
			_specifiers = specifiers;
		}
		public ICollection<IDataSource> GetDistinctDataSources()
		{
			BuildDataSourceDictionary();
			// Keys is a live view of the cached dictionary, not a copy.
			return _dataSourceDictionary.Keys;
		}

		private void BuildDataSourceDictionary()
		{
			if (_dataSourceDictionary == null)
			{
				_dataSourceDictionary = new Dictionary<IDataSource, ICollection<IDataPoint>>();
                foreach (IDataPointSpecifier specifier in _specifiers)
                {
					// The first point for a data source creates its list, and points whose source
					// is equal to it append to that list.
					if (!_dataSourceDictionary.ContainsKey(specifier.DataPoint.DataSource))
					{
						_dataSourceDictionary.Add(specifier.DataPoint.DataSource, new List<IDataPoint>());
					}

					_dataSourceDictionary[specifier.DataPoint.DataSource].Add(specifier.DataPoint);
				}
			}
		}

		public ICollection<IDataPoint> GetDataPointsForDataSource(IDataSource dataSource)
		{
			BuildDataSourceDictionary();
			if (_dataSourceDictionary.ContainsKey(dataSource))
			{
				return _dataSourceDictionary[dataSource];
			}
            // An unknown source gets a new empty list, never null.
            return new List<IDataPoint>(0);
        }

		/// <summary>
		/// Each cluster's first member stands for it. A point joins each existing cluster whose
		/// first member reports it compatible, and it starts a new cluster only when none does. A
		/// null data source takes points from all sources. Example: with p1 and p2 compatible and
		/// p3 compatible with neither, the result is [[p1, p2], [p3]].
		/// </summary>
		public ICollection<ICollection<IDataPoint>> GetClustersOfCompatibleDataPoints(IDataSource dataSource)
		{
			List<ICollection<IDataPoint>> result = new List<ICollection<IDataPoint>>();
			foreach(IDataPointSpecifier iDataPointSpecifier in _specifiers)
			{
				IDataPoint iDataPoint = iDataPointSpecifier.DataPoint;
				if (dataSource == null || dataSource.Equals(iDataPoint.DataSource))
				{
					bool isNewGroup = true;
					foreach (ICollection<IDataPoint> group in result)
					{
						IEnumerator<IDataPoint> enumerator = group.GetEnumerator();
						// A group always starts with one point, so this first MoveNext finds an
						// element.
						enumerator.MoveNext();
                        if (enumerator.Current.IsCompatible(iDataPoint))
                        {
                            group.Add(iDataPoint);
                            isNewGroup = false;
                        }
                    }
                    if (isNewGroup)
                    {
                        List<IDataPoint> newGroup = new List<IDataPoint>();
                        newGroup.Add(iDataPoint);
                        result.Add(newGroup);
                    }
                }
			}
            return result;
		}

		/// <summary>
		/// Equal points are merged into the first instance seen, and each specifier whose point
		/// equals that instance is then pointed at it. Example: specifiers S1, S2 and S3 hold p1,
		/// p2 and p3, where p3 equals p1. Afterwards p1 has absorbed p3's resolved parts and
		/// S3.DataPoint is p1.
		/// </summary>
		public void ConsolidateDataPoints()
		{
			Dictionary<IDataPoint, IDataPoint> uniqueDataPoints = new Dictionary<IDataPoint, IDataPoint>();
			Dictionary<IDataPoint, List<IDataPointSpecifier>> specifiersDictionary = new Dictionary<IDataPoint, List<IDataPointSpecifier>>();
			foreach(IDataPointSpecifier specifier in _specifiers)
			{
				IDataPoint inputDataPoint = specifier.DataPoint;
				if(!specifiersDictionary.ContainsKey(inputDataPoint))
				{
					specifiersDictionary.Add(inputDataPoint, new List<IDataPointSpecifier>());
				}
				specifiersDictionary[inputDataPoint].Add(specifier);
				if (!uniqueDataPoints.ContainsKey(inputDataPoint))
				{
					uniqueDataPoints.Add(inputDataPoint, inputDataPoint);
				}  else
				{
					// Pulls resolved parts of the later duplicate into the kept instance.
					uniqueDataPoints[inputDataPoint].MergeDataPoint(inputDataPoint);
				}
            }
			foreach(IDataPoint dataPoint in uniqueDataPoints.Values)
			{
				foreach(IDataPointSpecifier specifier in specifiersDictionary[dataPoint])
				{
					specifier.DataPoint = dataPoint;
				}
			}
        }

		public ICollection<IDataPoint> GetDataPointsForDataSourceAlias(string dataSourceAlias)
		{
			// A new alias-only source still finds the stored key, because DataSource equality and
			// hashing use only the alias.
			IDataSource dataSource = new DataSource(dataSourceAlias);
			return GetDataPointsForDataSource(dataSource);
		}
	}
}
