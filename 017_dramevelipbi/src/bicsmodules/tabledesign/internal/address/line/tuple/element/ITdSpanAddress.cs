/*
 * Declares a contract that works on line ranges in the grid through a TdMxGridMatrixEngine. Both
 * methods take a TdLineRangeContainer together with the engine and return a TdLineRangeContainer.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element
{
	public interface ITdSpanAddress
	{
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getSpan(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tlrc, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine tmgme);
		
		/// <summary>
		/// Unlike getSpan, this method also receives an ITdLineAddress, so the returned range can
		/// depend on that line address as well.
		/// </summary>
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer adjustLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress itla, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tlrc, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine tmgme);
	}
}
