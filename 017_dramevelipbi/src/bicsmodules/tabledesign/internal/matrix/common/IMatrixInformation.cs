/*
 * Gives read access to a table matrix's layout and data sources. Per axis, it reports counts of
 * tuples, cells, characteristics, fixed lines and planning lines, along with separator positions,
 * scaling-factor placement, emptiness and visibility flags, and presentation and characteristic
 * lists. It also links to the TableDesignManager, the IQueryView, the IResultSet, the
 * IAddressLocations and a TdMxGridMatrixEngine. setEngine is the only void member; every other
 * member returns a value.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common
{
	public interface IMatrixInformation
	{
		/// <summary>
		/// IAddressCollections, IAddressLocations and IMxGridMatrixLineAddableSemantic redeclare
		/// this method with the same signature, so one public method in an implementing class
		/// satisfies each of them. The result is a raw List of ITdCharacteristicNatural.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::java.util.List getCharacteristicsOnQueryView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		
		global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager getTableDesignManager();
		bool isUniversalHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.IAddressLocations getAddressLocations();
		int subtractOneIfScaling(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, int i);
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getScalingFactorAxis();
		int getCharacteristicsCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine getEngine();
		/// <summary>
		/// getFixedCount and getFixedCountWithoutScaling are distinct per-axis queries. Pick the
		/// one that matches whether scaling lines belong in the count.
		/// </summary>
		int getFixedCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value getNewLinesPosition();
		int getPlanningLineCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isVisibleAddress(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress ita);
		void setEngine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine tmgme);
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView();
		int getTupleCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		int getCellCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		TdMatrixArea getMatrixArea(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
		int getSeparatorPosition(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isScalingFactorOnHeader();
		int getFixedCountWithoutScaling(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isInvisibleAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isEmptyAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		/// <summary>
		/// This and the next method are two separate per-characteristic counts, each keyed by an
		/// ITdCharacteristicNatural.
		/// </summary>
		int getNumberOfPresentations(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		int getNumberOfCharacteristicPresentations(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/ITdPresentationAddress;>;")]
		global::java.util.List getPresentationsOnQueryView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		/// <summary>
		/// Overloaded: with a TdAxis the question concerns one axis, and without an argument it
		/// concerns the matrix as a whole.
		/// </summary>
		bool hasNoDataArea(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool hasNoDataArea();
		bool hasMatrixOnlyHeader();
		/// <summary>
		/// Compares against an IPivotTableSettings, so callers can check whether this matrix
		/// information still matches a given set of settings.
		/// </summary>
		bool hasSameSettings(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings ipts);
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet();
		bool isZeroSizeMatrix();
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint getPointInternal(global::dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix imgm, int i1, int i2);
	}
}
