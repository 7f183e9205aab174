/*
 * Declares an address that denotes points in the table matrix. It resolves to line addresses per
 * TdAxis or as primary and secondary lines. Through a TdMxGridMatrixEngine it resolves to concrete
 * TdPoint locations. It also yields an axis, and through a TableDesignManager an
 * ITableDesignContextPoint. Most of its queries take an IMatrixInformation, so one address can
 * resolve differently in different matrices.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.ITdAddress" })]
	public interface ITdPointAddress : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress
	{
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getLine(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		// Returns a raw List of TdPoint, per the attribute. Because the result is a list, one
		// address can cover several grid points.
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdMxGridMatrixEngine;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
		global::java.util.List getPointLocations(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine tmgme);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getPrimaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getSecondaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		// This is the only query here that takes a TableDesignManager rather than matrix
		// information or the engine.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextPoint getContext(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm);
		// The axis is answered against the given matrix information, not fixed on the address.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
	}
}
