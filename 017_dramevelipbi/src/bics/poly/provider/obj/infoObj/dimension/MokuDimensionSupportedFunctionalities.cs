/*
 * Provides a single enum-style constant, INSTANCE, that reports which sorting types, presentations
 * and aggregations a dimension supports by default. The static constructor creates that one
 * instance and the backing array. The instance constructor builds the two fixed sorting lists, and
 * the other getters build fresh lists on each call. values and valueOf give the usual enum lookup
 * over the single constant.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{


	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using QvCharacteristicResultAggregationType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType;
	using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;

	using IRestrictedModifiableList = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList;

	using RequestedObjects = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects;

	using IMokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;

	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;

	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;

	using ArrayList = java.util.ArrayList;
	using Collections = java.util.Collections;
	using List = java.util.List;

	public sealed class MokuDimensionSupportedFunctionalities : java.lang.Enum, IMokuDimensionResultAggregationDefaultSupport
	{
		internal static MokuDimensionSupportedFunctionalities instance;
		private static MokuDimensionSupportedFunctionalities[] enumArray;

		private List memberSortingSupport;
		private List resultSetSortingSupport;

		public static MokuDimensionSupportedFunctionalities INSTANCE
		{
			get
			{
				return instance;
			}
		}

		public List getResultSetSortingSupport()
		{
			return resultSetSortingSupport;
		}

		/// <summary>
		/// Both sorting lists are built once and wrapped as unmodifiable, so all callers share them
		/// and any attempt to change them throws UnsupportedOperationException. Result-set sorting
		/// lists DATA_CELL_VALUE, MEMBERS and DEFAULT in that order.
		/// </summary>
		private MokuDimensionSupportedFunctionalities(string name, int ordinal) : base(name, ordinal)
		{
			List memberSortingSupport = new ArrayList(1);
			memberSortingSupport.add(Sorting.Type.MEMBERS);
			this.memberSortingSupport = Collections.unmodifiableList(memberSortingSupport);

			List resultSetSortingSupport = new ArrayList(3);
			resultSetSortingSupport.add(Sorting.Type.DATA_CELL_VALUE);
			resultSetSortingSupport.add(Sorting.Type.MEMBERS);
			resultSetSortingSupport.add(Sorting.Type.DEFAULT);
			this.resultSetSortingSupport = Collections.unmodifiableList(resultSetSortingSupport);
		}

		static MokuDimensionSupportedFunctionalities()
		{
			// The instance must be assigned first, because the array reads it through the INSTANCE
			// property and would otherwise hold null.
			instance = new MokuDimensionSupportedFunctionalities("INSTANCE", 0);
			enumArray = new MokuDimensionSupportedFunctionalities[] {INSTANCE};
		}

		public List getMemberSortingSupport()
		{
			return memberSortingSupport;
		}

		public List getDefaultResultSetPresentations()
		{
			// A new mutable list per call, so a caller can change it without affecting other
			// callers.
			List defaultPresentations = new ArrayList(1);
			defaultPresentations.add(Presentation.DISPLAY_KEY);
			return defaultPresentations;
		}

		public List getDefaultMemberAccessPresentations()
		{
			List defaultPresentations = new ArrayList(1);
			defaultPresentations.add(Presentation.DISPLAY_KEY);
			return defaultPresentations;
		}

		public IRestrictedModifiableList getDefaultAggregations(IMokuQueryView qv)
		{
			// Six aggregation types are offered in a list tied to the query view's session anchor,
			// with DEFAULT_AGGREGATION as the only entry of the default list.
			IModifiableList supportedAggregations = (IModifiableList) ModifiableList.createModifiableList(qv.getSessionAnchor());
			supportedAggregations.add(QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
			supportedAggregations.add(QvCharacteristicResultAggregationType.SUM);
			supportedAggregations.add(QvCharacteristicResultAggregationType.COUNT);
			supportedAggregations.add(QvCharacteristicResultAggregationType.AVERAGE);
			supportedAggregations.add(QvCharacteristicResultAggregationType.MIN);
			supportedAggregations.add(QvCharacteristicResultAggregationType.MAX);
			List defaultAggregations = new ArrayList();
			defaultAggregations.add(QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
			return RequestedObjects.createRequestedObjects(qv.getApplication(), supportedAggregations, true, defaultAggregations);
		}

		public static MokuDimensionSupportedFunctionalities[] values()
		{
			// Returns a copy of the one-element array, so callers cannot replace the shared
			// constant.
			MokuDimensionSupportedFunctionalities[] enumArray = MokuDimensionSupportedFunctionalities.enumArray;
			int start = 0;
			int end = enumArray.Length;
			MokuDimensionSupportedFunctionalities[] tmp2 = new MokuDimensionSupportedFunctionalities[end];
			Array.Copy(enumArray, start, tmp2, 0, end);
			return tmp2;
		}
		public static MokuDimensionSupportedFunctionalities valueOf(string s)
		{
			// Gets the Java class for this type from its type handle and lets
			// java.lang.Enum.valueOf find the constant by name. Only INSTANCE matches, and any
			// other name throws IllegalArgumentException.
			return (MokuDimensionSupportedFunctionalities) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuDimensionSupportedFunctionalities).TypeHandle), s);
		}
	}

}
