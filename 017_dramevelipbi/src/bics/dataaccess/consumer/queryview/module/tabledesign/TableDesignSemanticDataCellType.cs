/*
 * Declares two constants, SINGLE and EXPANDING, for classifying table design data cells.
 */
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
public enum TableDesignSemanticDataCellType {
	SINGLE,
	EXPANDING
}

}
