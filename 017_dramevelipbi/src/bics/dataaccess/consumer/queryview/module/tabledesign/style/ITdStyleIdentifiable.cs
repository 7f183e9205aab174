/*
 * Gives a style its TdStyleId.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style {

	public interface ITdStyleIdentifiable {
		TdStyleId getStyleId();
	}

}
