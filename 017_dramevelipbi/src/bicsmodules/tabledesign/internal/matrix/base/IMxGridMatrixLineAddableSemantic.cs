/*
 * Extends ITdMatrixDimension with per-axis queries on a grid matrix. These cover fixed, cell and
 * separator counts, line addresses and tuple views by index, natural characteristics, point
 * addresses and modifiability of a TdPoint, and the area a point falls in. It also hands out its
 * IMatrixInformation. That interface declares several of the same queries, such as getCellCount,
 * getSeparatorPosition, isEmptyAxis, getMatrixArea and getCharacteristicsOnQueryView.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.ITdMatrixDimension" })]
	public interface IMxGridMatrixLineAddableSemantic : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.ITdMatrixDimension
	{
		// Returns a raw List of ITdPointAddress, per the attribute, so a single TdPoint can
		// resolve to several addresses. The overload further down adds a bool argument.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;>;")]
		global::java.util.List getPointAddresses(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getLineAddress(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, int i);
		int getFixedCountByAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		// Two tuple-view getters share the (axis, index) shape. This one reads from the base
		// matrix and the next one does not, so choose between them deliberately.
		global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getTupleViewOfBaseMatrix(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, int i);
		global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getTupleView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, int i);
		int getCellCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;Z)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;>;")]
		global::java.util.List getPointAddresses(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp, bool b);
		// Returns an array, while getCharacteristicsOnQueryView returns a raw List. The two are
		// separate queries.
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural[] getNaturalCharacteristics(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		// getSeparatorPosition and getSeperatorPositionExcludingScaling are separate per-axis
		// values. Choose by whether scaling lines should count.
		int getSeparatorPosition(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::java.util.List getCharacteristicsOnQueryView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isEmptyAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isModifiablePoint(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
		int getFixedRowsCount();
		int getFixedColumnsCount();
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation getMatrixInformation();
		int getSeperatorPositionExcludingScaling(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		int getOriginalTupleIndex(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, int i);
		TdMatrixArea getMatrixArea(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
	}
}
