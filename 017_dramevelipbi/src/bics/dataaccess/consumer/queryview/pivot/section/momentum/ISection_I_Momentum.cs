/*
 * Holds title-section state: flags for metadata and master-data documents, a filled flag, a
 * dataset, and title-state arrays for core lines and new lines.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum
{

	/**
	 * This object models the title section I.
	 */
	public interface ISection_I_Momentum
	{
		
		
		bool hasMetadataDocuments();
		bool hasMasterdataDocuments();
		bool isFilled();
		IAxisDynamicAttributes getDataset();
		ITitleState[] getTitleStatesCore(bool b);
		ITitleState[] getTitleStatesNewLines(bool b);
		void setHasMasterdataDocuments(bool b);
		void setHasMetadataDocuments(bool b);
		void init();

	} // interface ISection_I_Momentum
}
