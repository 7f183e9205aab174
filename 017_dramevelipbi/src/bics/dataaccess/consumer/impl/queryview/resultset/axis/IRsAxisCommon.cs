using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.rsadmin;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	/// <summary> <p>Interface that contains functionality common to all RsAxis implementations.
	/// 
	/// </p>
	/// </summary>
	public interface IRsAxisCommon:IRsAxisBase, IRsAxis, IRsContext, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IRsDataEntry, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary>
		/// Separate from the tuple count; callers needing the number of tuples walk
		/// getTuplesIterator or getTuple instead of relying on this count.
		/// </summary>
		int getDataCount();
		
		/// <param name="index">Index into the tuple array.
		/// </param>
		/// <returns>The RsAxisTuple at the index <code>index.</code>
		/// </returns>
		RsAxisTupleBase getTuple(int index);
		
		/// <returns> Returns the resultset.
		/// </returns>
		IResultSetBaseInt getResultSet();
		
		/// <returns> The query view this result set part belongs to.
		/// </returns>
		IQueryViewInternal getQueryView();
		
		/// <summary>
		/// Removes a run of count tuples beginning at first, so removing from the end avoids
		/// shifting the indices of tuples not yet processed.
		/// </summary>
		void  removeTuples(int first, int count);
		
		java.util.List getChildElementList(IRsAxisTupleElement element, int listID, int dimCount, int offset);
		
		ListCalculationBand debugToolCreateBand(QvDataCell dataCell);
		
		java.util.Iterator getTuplesIterator();
		
		int[] writeStateIntoDomIndices(IDomWriter domWriter, long flags, IRsAxisTupleElement rootElement);
		
		java.util.List getTuplesFromProviderTuples(IProviderRsAxis providerAxis);
		
		/// <returns> The query view axis this axis needs for reading data, etc.
		/// </returns>
		IQvAxisInternal getAxis();
		
		/// <summary> Create the tuples for the axis. Fill in the dimensions for each tuple and the references for each
		/// tuple element. The tuple elements and their details are taken from the provider
		/// </summary>
		void  refreshData(IProviderResultSet providerResultSet);
		
		/// <summary>
		/// The apply methods below each change the tuple list in place, so the order of calls
		/// decides which tuples the later steps see; for example, zero suppression run before node
		/// condensation condenses only the surviving nodes.
		/// </summary>
		void  applyHierarchyOnStartList();
		
		void  sortTuples(bool withinDimensions);
		
		void  applyZeroSuppression();
		
		void  applyNodeCondensation();
		
		void  applyVisualSelectionState();
		
		void  applyResultVisibility();
		
		void  flushParentChildDetectorRoot();
		
		/// <summary>
		/// Both parameters are created with true as the second argument and are shared static
		/// values, so every axis reads the same switch.
		/// </summary>
		public static readonly RSAdminParameter SKIP_STRUCT_GROUPS_UNIHIER = new RSAdminParameter("SKIP_STRUCT_GROUPS_UNIHIER", true);
		public static readonly RSAdminParameter BICS_LEVELHIDING_LOGIC = new RSAdminParameter("BICS_LEVELHIDING_LOGIC", true);
		
		//axis vector calculation
		
		/// <summary> Applies break hierarchy operator for structure of axis.</summary>
		void  applyBreakHierarchy();
		
		/// <summary> Creates axis fingerprint for resultset fingerprint.</summary>
		/// <returns> the axis fingerprint
		/// </returns>
		long createFingerprint();
		java.util.List addDrillTuples(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement drillElement, java.util.List providerTuples);
		void addToParentChildDetectors(int elementPosition, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement element);
	}
}
